/*
 * A closed set of filter scopes, each keyed by a localisation tag. The private constructor limits
 * instances to the static fields, and Open is the only one. Name looks up the text on every read,
 * while equality and hashing compare the tag alone.
 */
using Caldavex.Core;

namespace Caldavex.Module.MerchantsV2.Models
{
    public class FilterScope
    {
        private readonly string _localeTag;

        public static readonly FilterScope Open = new FilterScope("Filters.OnlyOpened");

        public static readonly FilterScope[] AllScopes = new[]
        {
            Open
        };

        public string Name => Localize.GetText(_localeTag);

        private FilterScope(string localeTag)
        {
            _localeTag = localeTag;
        }

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals(object obj)
        {
            return obj is FilterScope item && _localeTag == item._localeTag;
        }

        public override int GetHashCode()
        {
            return _localeTag.GetHashCode();
        }
    }
}
