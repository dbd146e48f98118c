/*
 * Decides whether an OAuth token has expired and gets a refreshed token through the gateway
 * authorization service.
 */
using Caldavex.Core.Models;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace Caldavex.Core.Helpers
{
    public class OAuthTokenHelper : Interfaces.IOAuthTokenHelper
    {
        public bool CheckExpiredToken(OAuthToken currentToken)
        {
            // A null token or an empty ExpiryDate counts as not expired.
            if (string.IsNullOrEmpty(currentToken?.ExpiryDate))
            {
                return false;
            }

            // ExpiryDate holds seconds after CreatedAt. Example: created at 10:00 with "3600"
            // means the token is expired from 11:00 local time.
            if (long.TryParse(currentToken.ExpiryDate, out long expiryDate))
            {
                if (currentToken.CreatedAt.HasValue)
                {
                    return currentToken.CreatedAt.Value.AddSeconds(expiryDate) <= DateTime.Now;
                }
            }

            // An ExpiryDate that does not parse, or a missing CreatedAt, counts as expired.
            return true;
        }

        public async Task<OAuthToken> GetRefreshedToken()
        {
            var gatewayService = Mvx.IoCProvider.Resolve<IGatewayAuthorizationService>();
            var client = Mvx.IoCProvider.Resolve<IAppSettings>().Client;

            await gatewayService.Refresh();

            // The new token is read back from the client once Refresh has completed.
            var result = OAuthToken.FromClient(client);
            return OAuthToken.FromAuthResult(result);
        }
    }
}
