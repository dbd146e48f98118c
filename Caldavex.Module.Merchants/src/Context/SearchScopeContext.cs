/*
 * Pairs a title with a SearchScope value. It can be built empty and filled later through its
 * settable properties.
 */
namespace Caldavex.Module.Merchants.Context
{
    public class SearchScopeContext
    {
        public SearchScopeContext() { }

        public SearchScopeContext(string title, SearchScope scope)
        {
            Title = title;
            Scope = scope;
        }

        public string Title { get; set; }
        public SearchScope Scope { get; set; }
    }
}
