using System.Collections.Generic;
using Caldavex.Core.Navigation.DeepLinks;
using Caldavex.Core.Navigation.NavigationScheme;
using MvvmCross.ViewModels;

namespace Caldavex.Core.Navigation.Hints
{
    // Opens the screen a deep link names; the kind of content goes along as the "type" parameter together with any other parameters given.
    public class DeepNavigationHint : MvxPresentationHint
    {
        private readonly IDictionary<string, string> _parameters;

        public DeepNavigationHint(NavigationModel navigationModel, IDictionary<string, string> parameters, MvxBundle body)
            : base(body ?? new MvxBundle())
        {
            NavigationModel = navigationModel;
            _parameters = parameters;
        }

        public NavigationModel NavigationModel { get; }

        public string GetNavigationScheme()
        {
            var builder = ViewModelBuilder.For(NavigationModel.NavigationTarget);
            if (!string.IsNullOrEmpty(NavigationModel.NavigationType))
            {
                builder.With("type", NavigationModel.NavigationType);
            }

            foreach (var parameter in _parameters ?? new Dictionary<string, string>())
            {
                builder.With(parameter.Key, parameter.Value);
            }

            return builder.BuildAsString();
        }
    }
}
