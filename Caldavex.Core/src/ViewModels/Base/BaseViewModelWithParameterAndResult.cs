/*
 * Base for view models that take a parameter and return a result to the caller, both reference
 * types. Services come lazily from the IoC container on first use, the same way as in the other
 * base view models. CancelCommand closes the view and returns a null result. The file has the same
 * localization, alert, error and JSON helpers, and it unsubscribes messenger subscriptions when
 * the view disappears, if any were made. Title defaults to "Title". There is no analytics call and
 * no storage address helper.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Caldavex.Core.LocalStorage;
using Caldavex.Core.Messages;
using Caldavex.Core.Providers;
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
    /// Both type arguments are constrained to classes, so default(TResult) in CancelCommand is
    /// null.
    /// </summary>
    public abstract class BaseViewModel<TParameter, TResult> : MvxViewModel<TParameter, TResult>, IBaseViewModel<TParameter, TResult>
        where TParameter : class where TResult : class
    {
		#region Поля
		/// <summary>
		/// Set on the first Logger read. The category is the concrete type name.
		/// </summary>
		private ILogger _logger;
		private IMvxLanguageBinder _localizedTextSource;
		/// <summary>
		/// Resolution is deferred to the first property read, so construction does not need the
		/// container.
		/// </summary>
		private readonly Lazy<IAppSettings> _appSettingsLazy = new Lazy<IAppSettings>(() => Mvx.IoCProvider.Resolve<IAppSettings>());
        private readonly Lazy<ILocalStorage> _localStorageLazy = new Lazy<ILocalStorage>(() => Mvx.IoCProvider.Resolve<ILocalStorage>());
		private readonly Lazy<ILocalizationProvider> _localizationProviderLazy = new Lazy<ILocalizationProvider>(() => Mvx.IoCProvider.Resolve<ILocalizationProvider>());
		/// <summary>
		/// Built directly, one per view model, and only when MessengerHubSubscriber is first read.
		/// </summary>
		private readonly Lazy<MessengerHubSubscriber> _messengerHubSubscriberLazy = new Lazy<MessengerHubSubscriber>(() => new MessengerHubSubscriber());
		private readonly Lazy<IMvxNavigationService> _navigationServiceLazy = new Lazy<IMvxNavigationService>(() => Mvx.IoCProvider.Resolve<IMvxNavigationService>());
		private readonly Lazy<IUserDialogs> _userDialogsLazy = new Lazy<IUserDialogs>(() => Mvx.IoCProvider.Resolve<IUserDialogs>());
		#endregion

		#region Свойства
		/// <summary>
		/// Текст локализации, используемый в ViewModels
		/// </summary>
		public virtual IMvxLanguageBinder LocalizedTextSource => _localizedTextSource ?? (_localizedTextSource = new MvxLanguageBinder(null, null));

		/// <summary>
		/// Подписки на шину
		/// </summary>
		protected MessengerHubSubscriber MessengerHubSubscriber => _messengerHubSubscriberLazy.Value;

		/// <summary>
		/// Сервис навигации
		/// </summary>
		protected IMvxNavigationService NavigationService => _navigationServiceLazy.Value;

		/// <summary>
		/// Окна
		/// </summary>
		protected IUserDialogs UserDialogs => _userDialogsLazy.Value;

        /// <summary>
        /// Локальное хранилище
        /// </summary>
        protected ILocalStorage LocalStorage => _localStorageLazy.Value;

		/// <summary>
		/// Логгер
		/// </summary>
		protected ILogger Logger => _logger ?? (_logger = Mvx.IoCProvider.Resolve<ILoggerFactory>().CreateLogger(GetType().Name));

	    /// <summary>
	    /// Название целевого таба / файла 
	    /// / страницы приложения
	    /// (в др слове страницы, где переплетаются ViewModel и View)
	    /// </summary>
	    public virtual string Title => "Title";

		/// <summary>
		/// Настройки приложения
		/// </summary>
		public IAppSettings Settings => _appSettingsLazy.Value;

		/// <summary>
		/// Локализованные строки
		/// </summary>
		/// <param name="localizeKey"></param>
		/// <returns></returns>
		public string this[string localizeKey] => _localizationProviderLazy.Value.GetString(localizeKey);
		#endregion

		/// <summary>
		/// UnscribeAll runs only if a subscriber was actually created.
		/// </summary>
		public override void ViewDisappearing()
		{
			base.ViewDisappearing();
			if (_messengerHubSubscriberLazy.IsValueCreated)
				_messengerHubSubscriberLazy.Value.UnscribeAll();
		}

        #region Команды
		/// <summary>
		/// Closing here passes default(TResult), so whoever awaits this view model gets null on
		/// cancel. Unlike the other bases, the command is async and awaits Close.
		/// </summary>
		public virtual IMvxCommand CancelCommand => new MvxAsyncCommand(() => NavigationService.Close(this, default(TResult)));
        #endregion

        public void ShowLoading()
		{
			UserDialogs.ShowLoading();
		}

		public void HideLoading()
		{
			UserDialogs.HideLoading();
		}

		public virtual void ReportError(Exception ex)
		{
			// Only the message is shown, with the default localized error caption.
			ReportError(ex.Message);
		}

		protected string SerializeObject(object obj)
		{
			// When no converter is registered, an empty string is returned.
			return Mvx.IoCProvider.TryResolve(out IMvxJsonConverter serializer)
				? serializer.SerializeObject(obj)
				: string.Empty;
		}

		protected T DeserializeObject<T>(string json)
		{
			// When no converter is registered, default(T) is returned.
			return Mvx.IoCProvider.TryResolve(out IMvxJsonConverter serializer)
				? serializer.DeserializeObject<T>(json)
				: default(T);
		}

		protected void ReportError(string message, string title = null)
		{
			// A null title falls back to the localized "Errors.Title" string.
			UserDialogs.Alert(message, title ?? this["Errors.Title"]);
		}

		protected IDisposable Alert(string message, string title = null, string okText = null)
		{
			// The title and OK text are forwarded as given, with no localized defaults.
			return UserDialogs.Alert(message, title, okText);
		}

		protected Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
		{
			return UserDialogs.AlertAsync(message, title, okText, cancelToken);
		}
	}
}
