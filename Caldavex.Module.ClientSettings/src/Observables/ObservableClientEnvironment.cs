/*
 * Editable, change-notifying mirror of a client environment for the settings screens. FromOriginal
 * builds one by copying values from any IClientEnvironment into fresh observable sub-settings
 * objects. After editing, UpdateClientSettings installs this object as the current environment in
 * the app settings and rebuilds the client from it. When the app URL or the push switch differs
 * from the previous environment, it also re-subscribes to push notification handling or tears it
 * down.
 */
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Core.Messages;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Settings.Client;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Caldavex.Module.ClientSettings.ViewModels.Observables
{
    /// <summary>
    /// Each setter uses SetProperty, so bound views are notified only on a real change.
    /// </summary>
    public class ObservableClientEnvironment : MvxNotifyPropertyChanged, IClientEnvironment
    {
        private string _appImageSource;
        private string _appName;
        private Guid _deviceId;
        private PlatformType _platform;
        private int _version;
        private bool _cachePolicyEnabled;
        private bool _indicateBrokenIcons;
        private bool _anonymVirtualCard;
        private int _resendCodeConfirmTime;
        private bool _prereviewScreensEnable;

        /// <summary>
        /// The nine sub-settings objects are created once per instance and have no setters.
        /// FromOriginal casts them back to these concrete types, so changing an initializer's type
        /// makes that cast throw InvalidCastException.
        /// </summary>
        public ICaldavexEndpoint CaldavexEndpoint { get; } = new ObservableCaldavexEndpoint();
        public IAppCenterSettings HockeyApp { get; } = new ObservableAppCenterSettings();
        public IPushNotificationSettings PushNotification { get; } = new ObservablePushNotificationSettings();
        public IAnalyticSettings Analytics { get; } = new ObservableAnalyticSettings();
        public IServerSettings ServerSettings { get; } = new ObservableServerSettings();
        public IAgreementSettings AgreementSettings { get; } = new ObservableOfferSettings();
        public IShowOptions ShowOptions { get; } = new ObservableShowOptions();
        public ILocalizationSettings Localization { get; } = new ObservableLocalizationSettings();
        public IDeviceInfoSettings DeviceInfoSettings { get; } = new ObservableDeviceInfoSettings();
        public string AppName { get => _appName; set => SetProperty(ref _appName, value); }
        public string AppImageSource { get => _appImageSource; set => SetProperty(ref _appImageSource, value); }
        public int Version { get => _version; set => SetProperty(ref _version, value); }
        public BuildEnvironmentType BuildConfiguration { get; }
        public Guid DeviceId { get => _deviceId; set => SetProperty(ref _deviceId, value); }
        public PlatformType Platform { get => _platform; set => SetProperty(ref _platform, value); }
        /// <summary>
        /// Plain auto-property that raises no change notification. FromOriginal gives it a new
        /// dictionary or leaves it null.
        /// </summary>
        public IDictionary<string, string> Properties { get; set; }
        public bool CachePolicyEnabled { get => _cachePolicyEnabled; set => SetProperty(ref _cachePolicyEnabled, value); }
        public bool IndicateBrokenIcons { get => _indicateBrokenIcons; set => SetProperty(ref _indicateBrokenIcons, value); }
        public bool AnonymVirtualCard { get => _anonymVirtualCard; set => SetProperty(ref _anonymVirtualCard, value); }
        public int ResendCodeConfirmTime { get => _resendCodeConfirmTime; set => SetProperty(ref _resendCodeConfirmTime, value); }
        public bool PrereviewScreensEnable { get => _prereviewScreensEnable; set => SetProperty(ref _prereviewScreensEnable, value); }

        /// <summary>
        /// Returns true when the endpoint app URL or the push enable flag differs from the previous
        /// environment; only these two inputs trigger the push work below. For example, the same
        /// URL with Enable going from true to false returns true. The previous environment must not
        /// be null.
        /// </summary>
        private bool IsChangedPushNotificationSettings(IClientEnvironment oldClientEnvironment)
        {
            if (CaldavexEndpoint.AppUrl != oldClientEnvironment.CaldavexEndpoint.AppUrl)
            {
                return true;
            }

            if (PushNotification.Enable != oldClientEnvironment.PushNotification.Enable)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Steps run in sequence. The client is built from this object's current values and stored,
        /// then the environment reference and image base URL are switched. Push work comes last and
        /// runs only if a push-related value changed and an IPushNotification service is
        /// registered. If CreateMobileClient throws, the exception propagates and nothing after it
        /// runs.
        /// </summary>
        public async Task UpdateClientSettings(IClientEnvironment oldClientEnvironment)
        {
            var coreSettings = Mvx.IoCProvider.Resolve<IAppSettings>();
            coreSettings.Client = await this.CreateMobileClient();
            coreSettings.Environment = this;
            // ImageResourceUrl is static, so this changes the image base URL for every reader of
            // ImageModel.
            ImageModel.ImageResourceUrl = CaldavexEndpoint.FileStorageUrl;

            if (IsChangedPushNotificationSettings(oldClientEnvironment) &&
                Mvx.IoCProvider.TryResolve(out IPushNotification pushNotification))
            {
                if (PushNotification.Enable)
                {
                    // Subscribes only when no RemotePushNotificationMessage handler exists, so
                    // repeated enables do not stack handlers that would each register the same
                    // token.
                    var subscribers = GlobalSubscriberCenter.Instance.MessengerHubSubscriber
                        .GetSubscribersByType<RemotePushNotificationMessage>();
                    if (subscribers is null || subscribers.Count == 0)
                    {
                        GlobalSubscriberCenter.Instance.MessengerHubSubscriber
                            .Subscribe<RemotePushNotificationMessage>(async message =>
                            {
                                // The provider is resolved per message, so a token that arrives
                                // while no provider is registered is dropped silently.
                                if (Mvx.IoCProvider.TryResolve(out IPushNotificationProvider provider))
                                {
                                    await provider.TryRegisterPushNotificationsToken(message.Token,
                                        message.Platform);
                                }
                            });
                    }

                    // Every qualifying change with push on goes through a full unregister/register
                    // cycle, for example an app URL change from A to B while Enable stays true.
                    await pushNotification.Unregister();
                    await pushNotification.Register();
                }
                else
                {
                    // Handlers are removed by message type before the service is unregistered.
                    GlobalSubscriberCenter.Instance.MessengerHubSubscriber
                        .UnscribeByType<RemotePushNotificationMessage>();
                    await pushNotification.Unregister();
                }
            }
        }

        /// <summary>
        /// Copies values field by field from the given environment. The source's sub-settings
        /// objects other than Analytics are read without null checks, so each must be non-null.
        /// CachePolicyEnabled, IndicateBrokenIcons and ServerSettings.CardValidationEnabled are not
        /// copied, so they keep their defaults.
        /// </summary>
        public static ObservableClientEnvironment FromOriginal(IClientEnvironment clientEnvironment)
        {
            var result = new ObservableClientEnvironment
            {
                AppName = clientEnvironment.AppName,
                AppImageSource = clientEnvironment.AppImageSource,
                Version = clientEnvironment.Version,
                Platform = clientEnvironment.Platform,
                Properties = clientEnvironment.Properties
                    ?.ToDictionary(x => x.Key, y => y.Value),
                AnonymVirtualCard = clientEnvironment.AnonymVirtualCard,
                ResendCodeConfirmTime = clientEnvironment.ResendCodeConfirmTime,
                PrereviewScreensEnable = clientEnvironment.PrereviewScreensEnable,
                DeviceId = clientEnvironment.DeviceId
            };

            // This cast relies on the property initializer above creating an
            // ObservableCaldavexEndpoint; the casts below rely on their initializers in the same
            // way.
            var endpoint = (ObservableCaldavexEndpoint)result.CaldavexEndpoint;
            endpoint.AppUrl = clientEnvironment.CaldavexEndpoint.AppUrl;
            endpoint.AuthorizationUrl = clientEnvironment.CaldavexEndpoint.AuthorizationUrl;
            endpoint.ClientId = clientEnvironment.CaldavexEndpoint.ClientId;
            endpoint.PublicKey = clientEnvironment.CaldavexEndpoint.PublicKey;
            endpoint.FileStorageUrl = clientEnvironment.CaldavexEndpoint.FileStorageUrl;
            endpoint.OfferId = clientEnvironment.CaldavexEndpoint.OfferId;
            endpoint.PrivacyId = clientEnvironment.CaldavexEndpoint.PrivacyId;

            var showOptions = (ObservableShowOptions)result.ShowOptions;
            showOptions.ProfileCardOldViewModel = clientEnvironment.ShowOptions.ProfileCardOldViewModel;
            showOptions.ProfileCardViewModel = clientEnvironment.ShowOptions.ProfileCardViewModel;
            showOptions.PersonalOffersViewModel = clientEnvironment.ShowOptions.PersonalOffersViewModel;
            showOptions.PersonalGoodsViewModel = clientEnvironment.ShowOptions.PersonalGoodsViewModel;
            showOptions.FavoriteGoodsViewModel = clientEnvironment.ShowOptions.FavoriteGoodsViewModel;

            var hockeyApp = (ObservableAppCenterSettings)result.HockeyApp;
            hockeyApp.AppKey = clientEnvironment.HockeyApp.AppKey;
            hockeyApp.EnableCrashManager = clientEnvironment.HockeyApp.EnableCrashManager;

            var pushNotification = (ObservablePushNotificationSettings)result.PushNotification;
            pushNotification.Enable = clientEnvironment.PushNotification.Enable;

            var serverSettings = (ObservableServerSettings)result.ServerSettings;
            serverSettings.VerifyPhoneCodeLength = clientEnvironment.ServerSettings.VerifyPhoneCodeLength;
            serverSettings.ForceDisableInputSocial = clientEnvironment.ServerSettings.ForceDisableInputSocial;
            serverSettings.CardNumberOfDigits = clientEnvironment.ServerSettings.CardNumberOfDigits;

            var deviceInfoSettings = (ObservableDeviceInfoSettings)result.DeviceInfoSettings;
            deviceInfoSettings.Build = clientEnvironment.DeviceInfoSettings.Build;
            deviceInfoSettings.Bundle = clientEnvironment.DeviceInfoSettings.Bundle;
            deviceInfoSettings.DeviceModel = clientEnvironment.DeviceInfoSettings.DeviceModel;
            deviceInfoSettings.SystemVersion = clientEnvironment.DeviceInfoSettings.SystemVersion;
            deviceInfoSettings.Version = clientEnvironment.DeviceInfoSettings.Version;
            deviceInfoSettings.IsEmulator = clientEnvironment.DeviceInfoSettings.IsEmulator;

            var agreementSettings = (ObservableOfferSettings)result.AgreementSettings;
            agreementSettings.Content = clientEnvironment.AgreementSettings.Content;
            agreementSettings.ContentFormat = clientEnvironment.AgreementSettings.ContentFormat;

            var localization = (ObservableLocalizationSettings)result.Localization;
            localization.Enable = clientEnvironment.Localization.Enable;
            localization.ViewLocalization = clientEnvironment.Localization.ViewLocalization;
            localization.DefaultLanguage = clientEnvironment.Localization.DefaultLanguage;

            // Google is assigned only when present; otherwise the new ObservableAnalyticSettings
            // keeps its initial value. A null Analytics on the source is tolerated here.
            var google = clientEnvironment.Analytics?.Google;
            if (!(google is null))
            {
                result.Analytics.Google = google;
            }

            return result;
        }

        public void SetSettings(IClientEnvironmentSettings settings)
        {
        }
    }
}
