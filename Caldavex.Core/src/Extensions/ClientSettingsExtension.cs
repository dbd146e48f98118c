/*
 * Builds SDK client settings from the environment's endpoint and device info. It then creates a
 * MobileClient around those settings and the connection service's shared HttpClient. When an OAuth
 * token is passed, it is stored through the user provider, if one is registered, and set on the
 * client. GetPropValue reads typed values from the environment's property bag.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;

using Caldavex.PublicApi.SDK;

using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.ConnectionService;
using Caldavex.Core.Settings.Client;
using MvvmCross;

namespace Caldavex.Core.Extensions
{
    public static class ClientSettingsExtension
    {
        public static ClientSettings GetClientSettings(this IClientEnvironment clientEnvironment)
        {
            var caldavexEndpoint = clientEnvironment.CaldavexEndpoint;

            // A blank or whitespace-only ClientId or PublicKey is passed on as null rather than as
            // an empty string.
            var clientSettings = new ClientSettings(clientEnvironment.DeviceId, clientEnvironment.Platform)
            {
                ClientId = string.IsNullOrWhiteSpace(caldavexEndpoint.ClientId) ? null : caldavexEndpoint.ClientId,
                PublicKey = string.IsNullOrWhiteSpace(caldavexEndpoint.PublicKey) ? null : caldavexEndpoint.PublicKey,
            };

            var deviceInfoSettings = clientEnvironment.DeviceInfoSettings;
            clientSettings.Build = deviceInfoSettings.Build;
            clientSettings.Bundle = deviceInfoSettings.Bundle;
            clientSettings.DeviceModel = deviceInfoSettings.DeviceModel;
            clientSettings.SystemVersion = deviceInfoSettings.SystemVersion;
            clientSettings.Version = deviceInfoSettings.Version;

            return clientSettings;
        }

        public static async Task<IMobileClient> CreateMobileClient(this IClientEnvironment clientEnvironment, OAuthToken oauthToken = null)
        {
            var clientSettings = clientEnvironment.GetClientSettings();
            // SdkVersion is read from the assembly version of the SDK's Client type.
            var mobileClient = new MobileClient(clientSettings, Mvx.IoCProvider.Resolve<IConnectionService>().HttpClient)
            {
                BaseUrl = clientEnvironment.CaldavexEndpoint.AppUrl,
                AuthorizationServiceUrl = clientEnvironment.CaldavexEndpoint.AuthorizationUrl,
                SdkVersion =  new AssemblyName(typeof(Client).GetTypeInfo().Assembly.FullName).Version
            };

            if (oauthToken != null)
            {
                // When no IUserProvider is registered, the token is not persisted, but the client
                // still receives both tokens.
                if (Mvx.IoCProvider.TryResolve(out IUserProvider userProvider))
                    await userProvider.UpdateOAuthToken(oauthToken);

                mobileClient.AccessToken = oauthToken.AccessToken;

                mobileClient.RefreshToken = oauthToken.RefreshToken;
            }

            return mobileClient;
        }

        /// <summary>
        /// Returns defaultValue when Properties is null or lacks the key. Otherwise the stored
        /// value is converted with Convert.ChangeType: for example, a stored "5" read as int gives
        /// 5, and a value that cannot be converted throws.
        /// </summary>
        public static T GetPropValue<T>(this IClientEnvironment clientEnvironment, string key, T defaultValue = default)
        {
            var props = clientEnvironment.Properties;
            return props != null && props.ContainsKey(key)
                ? (T) Convert.ChangeType(props[key], typeof(T))
                : defaultValue;
        }
    }
}
