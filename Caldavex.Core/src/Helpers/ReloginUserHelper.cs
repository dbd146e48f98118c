/*
 * Tries to restore a user's session. It first asks the token helper for a refreshed token and
 * treats a token with an empty access or refresh token as a failure. If the refresh throws, an
 * anonymous user is logged in again with the credentials stored in their user context, and the
 * result is built from the app client's token. A user who is not anonymous gets an error result
 * carrying the refresh exception's message.
 */
using System;
using System.Threading.Tasks;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;

namespace Caldavex.Core.Helpers
{
    public class ReloginUserHelper : IReloginUserHelper
    {
        private readonly IOAuthTokenHelper oAuthTokenHelper;
        private readonly IGatewayAuthorizationService authorizationService;

        public ReloginUserHelper(IOAuthTokenHelper oAuthTokenHelper, IGatewayAuthorizationService authorizationService)
        {
            this.oAuthTokenHelper = oAuthTokenHelper;
            this.authorizationService = authorizationService;
        }

        public async Task<AuthResultModel> TryReloginUser(CaldavexUser user)
        {
            try
            {
                var currentToken = await oAuthTokenHelper.GetRefreshedToken();

                // Both tokens must be present for a usable session; either one empty returns Fail
                // without trying the anonymous login.
                if (string.IsNullOrEmpty(currentToken.AccessToken) || string.IsNullOrEmpty(currentToken.RefreshToken))
                {
                    return AuthResultModel.Fail;
                }
                else
                {
                    return AuthResultModel.FromToken(currentToken);
                }
            }
            catch (Exception ex)
            {
                // Only an IsAnonym value of exactly true takes the re-login path. Every other user
                // gets the refresh error returned as is.
                if (user.IsAnonym == true)
                {
                    try
                    {
                        var client = Mvx.IoCProvider.Resolve<IAppSettings>().Client;
                        var userContext = user.UserContext;
                        // Without a stored user context there are no credentials to log in with.
                        if (userContext == null)
                        {
                            return AuthResultModel.Fail;
                        }

                        var apiMethodContext = ApiMethodContext.WithoutThrow();

                        await authorizationService.Login(userContext.Username, userContext.Password, apiMethodContext);
                        // The token is read from the resolved client after Login returns, not from
                        // Login's own result.
                        return AuthResultModel.FromToken(OAuthToken.FromClient(client));
                    }
                    catch (Exception exAnonymous)
                    {
                        // A failure of the anonymous login reports its own message, not the
                        // original refresh error's.
                        return AuthResultModel.FromError(exAnonymous.Message);
                    }
                }
                else
                {
                    return AuthResultModel.FromError(ex.Message);
                }
            }
        }
    }
}
