using System;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
    internal static partial class OAuthSettingsExtensionMethods
    {
        /// <summary>
        /// Builds the OAuth 1 authorization address: the request token as oauth_token, plus any extra
        /// parameters configured for the authorize address.
        /// </summary>
        static Uri GenerateLoginUriForProtocol1(this OAuthSettings settings)
        {
            var prms = new Dictionary<string, object>
            {
                {"oauth_token", settings.Token}
            };
            AddParametersFromUriSettings(prms, settings.AuthorizeUri);

            return new Uri(settings.AuthorizeUri.Target).ExtendQuery(prms);
        }
    }
}
