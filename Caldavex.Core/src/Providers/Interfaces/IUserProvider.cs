using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Providers.Interfaces
{
    /// <summary>
    /// Owns the current user's session: login, relogin, logout and card refresh.
    /// </summary>
    public interface IUserProvider
    {
        /// <summary>
        /// Nullable: null means the anonymous state is not yet known, before initialization.
        /// </summary>
        bool? IsAnonym { get; }
        /// <summary>
        /// Call before using the user when initialization may not have run yet.
        /// </summary>
        Task EnsureInitialized();
        Task Initialize();
        Task<AuthResultModel> Login(string username, string password);
        /// <summary>
        /// Repeats the login that was answered with a two-factor token, adding the code sent to the user.
        /// </summary>
        Task<AuthResultModel> LoginTwoFactor(string twoFactorToken, string confirmCode);
        Task<AuthResultModel> Login(OAuthToken oauthToken);
        Task<AuthResultModel> TryReloginCurrentUser();
        /// <summary>
        /// confirmationNeeded controls whether the user is asked before logging out.
        /// </summary>
        Task<ResultWrapper> Logout(bool showLoading = true, bool confirmationNeeded = false);
        Task DeleteAnonymUser();
        Task<bool> UpdateCardsInfo(bool showLoading = true);
        Task<ResultWrapper> UpdateOAuthToken(OAuthToken oauthToken);
        Task NewUser(CaldavexUser newUser);
    }
}
