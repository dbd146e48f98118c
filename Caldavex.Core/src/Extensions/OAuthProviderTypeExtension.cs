/*
 * Maps OAuth provider types to display names and image resource names.
 */
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Extensions
{
    public static class OAuthProviderTypeExtension
    {
        public static string ToName(this OAuthProviderType providerType)
        {
            switch (providerType)
            {
                // Only MyMail gets a custom label; every other provider is shown by its enum
                // member name.
                case OAuthProviderType.MyMail:
                    return "My mail";
                default:
                    return providerType.ToString();
            }
        }
        
        /// <summary>
        /// Returns an icon resource name for each provider listed below; any other value yields
        /// null.
        /// </summary>
        public static string ToImageSource(this OAuthProviderType providerType)
        {
            switch (providerType)
            {
                case OAuthProviderType.Facebook:
                    return "ic_facebook";
                case OAuthProviderType.VKontakte:
                    return "ic_vkontakte";
                case OAuthProviderType.Instagram:
                    return "ic_instagram";
                case OAuthProviderType.Twitter:
                    return "ic_twitter";
                case OAuthProviderType.MyMail:
                    return "ic_mymail";
                case OAuthProviderType.Odnoklassniki:
                    return "ic_odnoklassniki";
                case OAuthProviderType.Apple:
                    return "ic_apple";
                default:
                    return null;
            }
        }
    }
}
