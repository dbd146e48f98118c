using System;
using System.Collections.Generic;
using System.Linq;

namespace Caldavex.Core.Navigation.NavigationScheme
{
    // Builds the route of a view model registered under a key: "viewModel://navigate/Key", followed by the query parameters if any were added.
    public class ViewModelBuilder
    {
        private readonly string _viewModelKey;
        private readonly List<KeyValuePair<string, string>> _parameters = new List<KeyValuePair<string, string>>();

        public ViewModelBuilder(string viewModelKey)
        {
            _viewModelKey = viewModelKey;
        }

        public static ViewModelBuilder For(string viewModelKey) => new ViewModelBuilder(viewModelKey);

        internal ViewModelBuilder With(string key, string value)
        {
            _parameters.Add(new KeyValuePair<string, string>(key, value));
            return this;
        }

        public string Build() => BuildAsString();

        public string BuildAsString()
        {
            var query = string.Join("&", _parameters.Select(x => $"{Uri.EscapeDataString(x.Key)}={Uri.EscapeDataString(x.Value ?? string.Empty)}"));
            return $"viewModel://navigate/{_viewModelKey}" + (query.Length > 0 ? "?" + query : string.Empty);
        }
    }
}
