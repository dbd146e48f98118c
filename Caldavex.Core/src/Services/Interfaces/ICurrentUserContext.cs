/*
 * Holds the current CaldavexUser behind a getter only. Changes go through Commit's action and the
 * other methods, most of which report success as a bool.
 */
using Caldavex.Core.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services.Interfaces
{
    public interface ICurrentUserContext
    {
        CaldavexUser CurrentUser { get; }

        bool DeleteUser();

        void LoadFromCache();

        bool Commit(System.Action<CaldavexUser> changedAction);

        bool UpdateInfo();

        bool NewUser(CaldavexUser newUser);

        bool SetSocialUser(SocialUser socialUser);

        bool DeleteSocialUser(OAuthProviderType providerType);

        bool SetUserContext(CaldavexUser.Context userContext);
    }
}
