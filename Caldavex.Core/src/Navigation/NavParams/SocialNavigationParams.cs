using Caldavex.Core.Enums;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Navigation.NavParams
{
    // Input of the social login screen: the network and whether it signs in or links an account.
    public class SocialNavigationParams
    {
        public OAuthProviderType ProviderType { get; set; }

        public OAuthActionType ActionType { get; set; }
    }
}
