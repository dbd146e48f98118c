/*
 * Builds the login URI for an OAuthSettings value by switching on its protocol. For OAuth2 it
 * starts from the authorization endpoint and appends client_id, scope, redirect_uri,
 * response_type=code and any extra parameters configured on AuthorizeUri.
 */
using System;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
    internal static partial class OAuthSettingsExtensionMethods
    {
        public static Uri GenerateLoginUri(this OAuthSettings settings)
        {
            switch (settings.Protocol)
            {
                case OAuthProtocolType.OAuth1:
                    return GenerateLoginUriForProtocol1(settings);
                case OAuthProtocolType.OAuth2:
                    return GenerateLoginUriForProtocol2(settings);
            }

            // Any protocol value other than the two handled cases ends here.
            throw new IndexOutOfRangeException("Unsupported OAuth protocol.");
        }

        static Uri GenerateLoginUriForProtocol2(this OAuthSettings settings)
        {
            var prms = new Dictionary<string, object>
            {
                {"client_id", settings.ClientId},
                {"scope", settings.Scope},
                {"redirect_uri", settings.RedirectUri},
                {"response_type", "code"}
            };
            // Extras are added with Dictionary.Add, so a configured key equal to one of the four
            // standard names, such as scope, throws ArgumentException instead of replacing it.
            AddParametersFromUriSettings(prms, settings.AuthorizeUri);

            // A query already present in Target is kept, and the new pairs are appended after it
            // by ExtendQuery.
            var authorizeUri = new Uri(settings.AuthorizeUri.Target).ExtendQuery(prms);
            return authorizeUri;
        }

        static void AddParametersFromUriSettings(this IDictionary<string, object> parameters, OAuthUriSettings uriSettings)
        {
            // A null Parameters collection simply means no extra parameters.
            if (uriSettings.Parameters == null)
                return;

            foreach (var item in uriSettings.Parameters)
            {
                parameters.Add(item.Key, item.Value);
            }
        }
    }
}
