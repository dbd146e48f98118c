/*
 * Holds the mobile client and its environment settings, both given at construction, and offers one
 * shared instance that is resolved from the MvvmCross container on first use.
 */
using Caldavex.Core.Settings.Client;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;

namespace Caldavex.Core.Settings
{
    public class AppSettings : IAppSettings
    {
        private static IAppSettings appSettings;

        /// <summary>
        /// The first resolved instance is kept in the static field and returned on every later
        /// call.
        /// </summary>
        public static IAppSettings Current => appSettings ??= Mvx.IoCProvider.Resolve<IAppSettings>();

        public AppSettings(IMobileClient client, IClientEnvironment environment)
        {
            Client = client;
            Environment = environment;
        }

        /// <summary>
        /// Клиент Caldavex.
        /// </summary>
        public IMobileClient Client { get; set; }

        /// <summary>
        /// Настройки среды клиента.
        /// </summary>
        public IClientEnvironment Environment { get; set; }
    }
}
