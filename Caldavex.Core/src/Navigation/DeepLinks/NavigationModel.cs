namespace Caldavex.Core.Navigation.DeepLinks
{
    // Where a push notification leads: the route key of a screen and an optional kind of content.
    public class NavigationModel
    {
        public NavigationModel(string navigationTarget)
        {
            NavigationTarget = navigationTarget;
        }

        public string NavigationTarget { get; }

        public string NavigationType { get; private set; }

        public bool HasNavigationTarget => !string.IsNullOrEmpty(NavigationTarget);

        public void SetNavigationType(string navigationType) => NavigationType = navigationType;
    }
}
