using System;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using JetBrains.Annotations;
using Caldavex.Core.LocalStorage;
using Caldavex.Core.Messages;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Interfaces;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Caldavex.Core.ViewModels.Base
{
    /// <summary>
    /// Base for view models that return a TResult when closed. Services sit behind Lazy, and the
    /// logger and language binder are created on first use, so nothing is resolved until a member
    /// needs it.
    /// </summary>
    public abstract class BaseViewModelResult<TResult> : MvxViewModelResult<TResult>, IBaseViewModelResult<TResult>
        where TResult : class
    {
        #region Private fields

        [CanBeNull] private ILogger _logger;
        [CanBeNull] private IMvxLanguageBinder _localizedTextSource;

        private readonly Lazy<IAppSettings> _appSettingsLazy = new Lazy<IAppSettings>(() => Mvx.IoCProvider.Resolve<IAppSettings>());
        private readonly Lazy<ILocalStorage> _localStorageLazy = new Lazy<ILocalStorage>(() => Mvx.IoCProvider.Resolve<ILocalStorage>());
        private readonly Lazy<ILocalizationProvider> _localizationProviderLazy = new Lazy<ILocalizationProvider>(() => Mvx.IoCProvider.Resolve<ILocalizationProvider>());
        private readonly Lazy<MessengerHubSubscriber> _messengerHubSubscriberLazy = new Lazy<MessengerHubSubscriber>(() => new MessengerHubSubscriber());
        private readonly Lazy<IMvxNavigationService> _navigationServiceLazy = new Lazy<IMvxNavigationService>(() => Mvx.IoCProvider.Resolve<IMvxNavigationService>());
        private readonly Lazy<IUserDialogs> _userDialogsLazy = new Lazy<IUserDialogs>(() => Mvx.IoCProvider.Resolve<IUserDialogs>());

        #endregion

        #region IBaseViewModel Properties and Indexers

		/// <summary>
		/// Created once on first read and reused afterwards; derived classes may override it to
		/// supply their own binder.
		/// </summary>
		public virtual IMvxLanguageBinder LocalizedTextSource => _localizedTextSource ??= new MvxLanguageBinder(null, null);	

        /// <summary>
        /// Настройки приложения
        /// </summary>
        public IAppSettings Settings => _appSettingsLazy.Value;

        /// <summary>
        /// Локализованная строка по ключу
        /// </summary>
        public string this[string localizeKey] => _localizationProviderLazy.Value.GetString(localizeKey);

        #endregion

        #region Properties

        /// <summary>
        /// Подписчик сообщений из <see cref="IMessengerHub"/>
        /// </summary>
        protected MessengerHubSubscriber MessengerHubSubscriber => _messengerHubSubscriberLazy.Value;

        /// <summary>
        /// Сервис навигации между ViewModel с помощью MvvmCross
        /// </summary>
        protected IMvxNavigationService NavigationService => _navigationServiceLazy.Value;

        /// <summary>
        /// Служба диалогов в приложении.
        /// Задает в приложении в настройках приложения в App.cs:
        /// protected override void RegisterAppSpecific()
        /// </summary>
        protected IUserDialogs UserDialogs => _userDialogsLazy.Value;

        /// <summary>
        /// Локальное хранилище приложения
        /// </summary>
        protected ILocalStorage LocalStorage => _localStorageLazy.Value;

        /// <summary>
        /// Для вывода логов из ViewModel
        /// </summary>
        protected ILogger Logger => _logger ??=
            Mvx.IoCProvider.Resolve<ILoggerFactory>().CreateLogger(GetType().Name);

        /// <summary>
        /// Команда для закрытия ContentPage
        /// </summary>
        public virtual IMvxCommand CancelCommand =>
            new MvxAsyncCommand(() => NavigationService.Close(this, null));

        /// <summary>
        /// Заголовок ViewModel
        /// </summary>
        public virtual string Title => "Title";

        #endregion

        #region Methods

        /// <summary>
        /// Subscriptions are dropped every time the view disappears, so a screen that appears again
        /// must subscribe again.
        /// </summary>
        public override void ViewDisappearing()
        {
            base.ViewDisappearing();

            // Checking IsValueCreated avoids building the subscriber only to unsubscribe it.
            if (_messengerHubSubscriberLazy.IsValueCreated)
            {
                _messengerHubSubscriberLazy.Value.UnscribeAll();
            }
        }

        /// <summary>
        /// Показывает Loading в центре UI
        /// </summary>
        public void ShowLoading() => UserDialogs.ShowLoading();

        /// <summary>
        /// Скрывает ранее отображаемый Loading
        /// </summary>
        public void HideLoading() => UserDialogs.HideLoading();

        /// <summary>
        /// Вывод ошибки в UI
        /// </summary>
        public virtual void ReportError(Exception ex) => ReportError(ex.Message);

        #endregion

        #region Protected Methods

        protected string SerializeObject(object obj)
        {
            // With no IMvxJsonConverter registered this returns an empty string instead of
            // throwing, so an empty result may simply mean no converter.
            if (!Mvx.IoCProvider.TryResolve(out IMvxJsonConverter jsonConverter))
            {
                return string.Empty;
            }

            return jsonConverter.SerializeObject(obj);
        }

        protected T DeserializeObject<T>(string json)
        {
            // Without a registered IMvxJsonConverter the result is default(T): null for reference
            // types, zero for numbers.
            if (!Mvx.IoCProvider.TryResolve(out IMvxJsonConverter jsonConverter))
            {
                return default;
            }

            return jsonConverter.DeserializeObject<T>(json);
        }

        /// <summary>
        /// Вывод сообщения об ошибке в UI
        /// </summary>
        /// <param name="message">Сообщение об ошибке</param>
        /// <param name="title">Заголовок сообщения</param>
        protected void ReportError(string message, string title = null)
        {
            // Only a null title falls back to the localized "Errors.Title" text; an empty string
            // is passed through as is.
            UserDialogs.Alert(message, title ?? this["Errors.Title"]);
        }

        /// <summary>
        /// Показывает диалоговое сообщение в UI. Возвращает <see cref="IDisposable"/>,
        /// чтобы можно было вручную задисмисить диалог.
        /// </summary>
        protected IDisposable Alert(string message, string title = null, string okText = null)
        {
            return UserDialogs.Alert(message, title, okText);
        }

        /// <summary>
        /// Показывает диалоговое сообщение в UI. <see cref="Task"/> вернется, когда пользователь нажмет кнопку ОК
        /// или <paramref name="cancelToken"/> отменит запрос.
        /// </summary>
        protected Task AlertAsync(string message, string title = null, string okText = null,
            CancellationToken? cancelToken = null)
        {
            return UserDialogs.AlertAsync(message, title, okText, cancelToken);
        }

        #endregion
    }
}
