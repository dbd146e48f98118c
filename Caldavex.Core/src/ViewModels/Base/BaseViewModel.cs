/*
 * Base view model with no parameter that gives subclasses shared services. Navigation, dialogs,
 * settings, local storage, localization and the logger are each resolved from the IoC container on
 * first use. The file also adds alert and error helpers, JSON helpers that fall back when no
 * converter is registered, and a builder for storage file addresses. When the view appears, the
 * title, or the type name if the title is empty, goes to analytics. When it disappears, messenger
 * subscriptions are dropped, but only if they were ever created.
 */
using Acr.UserDialogs;
using Caldavex.Core.LocalStorage;
using Caldavex.Core.Messages;
using Caldavex.Core.Providers;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Interfaces;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.ViewModels.Base
{
	public class BaseViewModel : MvxViewModel, IBaseViewModel
	{
		#region Поля
		/// <summary>
		/// Created on first Logger read. The category is the runtime type name, so each subclass
		/// logs under its own name.
		/// </summary>
		private ILogger _logger;
		private IMvxLanguageBinder _localizedTextSource;
		/// <summary>
		/// Each Lazy resolves its service only when first read, so building a view model does not
		/// touch the container.
		/// </summary>
		private readonly Lazy<IAppSettings> _appSettingsLazy = new Lazy<IAppSettings>(() => Mvx.IoCProvider.Resolve<IAppSettings>());
		private readonly Lazy<ILocalStorage> _localStorageLazy = new Lazy<ILocalStorage>(() => Mvx.IoCProvider.Resolve<ILocalStorage>());
		private readonly Lazy<ILocalizationProvider> _localizationProviderLazy = new Lazy<ILocalizationProvider>(() => Mvx.IoCProvider.Resolve<ILocalizationProvider>());
		/// <summary>
		/// Created directly rather than resolved, one subscriber per view model instance.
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
		protected virtual ILogger Logger => _logger ?? (_logger = Mvx.IoCProvider.Resolve<ILoggerFactory>().CreateLogger(GetType().Name));

	    /// <summary>
	    /// Название целевого таба / файла 
	    /// / страницы приложения
	    /// (в др слове страницы, где переплетаются ViewModel и View)
	    /// </summary>
	    public virtual string Title => string.Empty;

		/// <summary>
		/// Локализованные строки
		/// </summary>
		/// <param name="localizeKey"></param>
		/// <returns></returns>
		public string this[string localizeKey] => _localizationProviderLazy.Value.GetString(localizeKey);

		/// <summary>
		/// Настройки приложения
		/// </summary>
		public IAppSettings Settings => _appSettingsLazy.Value;

		public virtual IMvxCommand CancelCommand
		{
			// A new command is created on every get. The Close task is not awaited inside the
			// command.
			get { return new MvxCommand(() => { NavigationService.Close(this); }); }
		}
		#endregion

		public override void ViewAppeared()
		{
			base.ViewAppeared();
			// Example: an empty Title on a type named FooViewModel is tracked as "FooViewModel".
			Lx.Analytics.TrackTitleViewModel(!string.IsNullOrEmpty(Title) ? Title : GetType().Name);
		}

		public override void ViewDisappearing()
		{
			base.ViewDisappearing();
			// Checking IsValueCreated avoids creating a subscriber only to unsubscribe it.
			if (_messengerHubSubscriberLazy.IsValueCreated)
				_messengerHubSubscriberLazy.Value.UnscribeAll();
		}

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
			// Only the exception message is shown, under the localized "Errors.Title" caption.
			ReportError(ex.Message);
		}

		protected string SerializeObject(object obj)
		{
			// If no IMvxJsonConverter is registered, an empty string is returned instead of an
			// exception.
			return Mvx.IoCProvider.TryResolve(out IMvxJsonConverter serializer)
				? serializer.SerializeObject(obj)
				: string.Empty;
		}

		protected T DeserializeObject<T>(string json)
		{
			// If no converter is registered, the result is default(T), which is null for reference
			// types.
			return Mvx.IoCProvider.TryResolve(out IMvxJsonConverter serializer)
				? serializer.DeserializeObject<T>(json)
				: default(T);
		}

		protected Task ReportErrorAsync(string message, string title = null)
		{
			// A null title is replaced by the localized "Errors.Title" string.
			return UserDialogs.AlertAsync(message, title ?? this["Errors.Title"]);
		}

		protected void ReportError(string message, string title = null)
		{
			UserDialogs.Alert(message, title ?? this["Errors.Title"]);
		}

		protected IDisposable Alert(string message, string title = null, string okText = null)
		{
			// Unlike ReportError, the title is passed on as given, with no default caption.
			return UserDialogs.Alert(message, title, okText);
		}

		protected Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
		{
			return UserDialogs.AlertAsync(message, title, okText, cancelToken);
		}

		protected string FileFromCaldavexStorage(string fileId)
		{
			// Plain concatenation with no separator added. A base of B and an id of 42 give B42,
			// so the base must already end with any separator the id needs.
			return Settings.Environment.CaldavexEndpoint.FileStorageUrl + fileId;
		}
	}
}
