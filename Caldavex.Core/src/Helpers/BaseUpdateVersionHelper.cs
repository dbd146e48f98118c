/*
 * Runs an app-version check once per process: immediately if internet access is available,
 * otherwise on the first connectivity change. Subclasses supply CheckVersion and OpenAppInStore.
 * Services come from the MvvmCross container on every property access, except the logger, which is
 * resolved once and cached per instance.
 */
using Acr.UserDialogs;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Providers.Interfaces;
using Microsoft.Extensions.Logging;
using MvvmCross;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Caldavex.Core.Helpers
{
    public abstract class BaseUpdateVersionHelper : IUpdateVersionHelper
    {
        private ILogger _logger;
        /// <summary>
        /// Static, so it is shared by all subclasses and instances: the first Init call from any of
        /// them makes every later call do nothing.
        /// </summary>
        private static bool _isInit;

        protected virtual ILogger Logger => _logger ??= Mvx.IoCProvider.Resolve<ILoggerFactory>().CreateLogger(this.GetType().Name);

        protected IUpdateProvider UpdateProvider => Mvx.IoCProvider.Resolve<IUpdateProvider>();

        protected IUserDialogs UserDialogs => Mvx.IoCProvider.Resolve<IUserDialogs>();

        public virtual async void Init()
        {
            if (!_isInit)
            {
                _isInit = true;

                if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    await CheckVersion();
                }
                else
                {
                    Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
                }
            }
        }

        public abstract Task CheckVersion();

        public abstract Task OpenAppInStore();

        /// <summary>
        /// Fires on any connectivity change, not only when internet access returns. The handler is
        /// removed after the awaited check finishes.
        /// </summary>
        private async void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            await CheckVersion();

            Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
        }
    }
}
