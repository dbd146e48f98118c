/*
 * Shows the client environment settings as grouped, tappable list cells and lets the user edit a
 * working copy of them. The constructor copies the application's environment into an observable
 * object, and every cell reads from that copy; editable and check cells get a setter delegate that
 * writes the new value back into it. Submitting pushes the copy into the application settings,
 * logs the user out if the API address was edited, then takes a fresh copy and rebuilds the list.
 * Tapping a cell opens a details screen for that cell.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.Enums;
using Caldavex.Core.Implements;
using Caldavex.Core.LocalStorage;
using Caldavex.Core.Providers;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Settings;
using Caldavex.Core.Settings.Analytics;
using Caldavex.Core.Settings.Client;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.ClientSettings.ViewModels.Elements;
using Caldavex.Module.ClientSettings.ViewModels.Observables;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Caldavex.Module.ClientSettings.ViewModels
{
	/// <summary>
	/// Экран Настроек клиентских параметров
	/// </summary>
	public class ClientSettingsViewModel : BaseCollectionViewModel<ExtendedObservableCollection<CellElement>>
	{
		/// <summary>
		/// Set only by the API address setter and cleared after a successful submit. While it is
		/// true, submitting also clears the stored profile info and logs the user out.
		/// </summary>
		private bool _isApiChanged;
		/// <summary>
		/// Working copy of the environment that every cell and setter delegate reads and writes.
		/// The application settings change only when submit pushes this copy into them. If it is
		/// null, the list loads with no groups.
		/// </summary>
		private ObservableClientEnvironment _clientEnvironment;

		/// <summary>
		/// Source settings. They are read once to build the first copy, and each submit writes into
		/// their Environment.
		/// </summary>
		private readonly IAppSettings _appSettings;
		/// <summary>
		/// Used on submit to overwrite the stored profile info when the API address has changed.
		/// </summary>
		private readonly ILocalStorage _localStorage;

		#region Commands & Events

		/// <summary>
		/// Кликабельность блока
		/// </summary>
		public override ICommand ItemClickCommand => new MvxAsyncCommand<CellElement>(
			async (item) => await DoItemClickCommand(item));

		/// <summary>
		/// Применение параметров из под списка помимо блоков, которые кликабельны
		/// </summary>
		public IMvxCommand SubmitCommand => new MvxAsyncCommand(async () => await DoSubmitCommand());

		#endregion

		#region Properties

		/// <summary>
		/// Заголовок модуля
		/// </summary>
		public override string Title => this["ClientSettingsViewModel.Title"];

		/// <summary>
		/// Платформа
		/// </summary>
		private PlatformType Platform => Settings.Environment.Platform;

		/// <summary>
		/// Провайдер пользователя
		/// </summary>
		private IUserProvider UserProvider => Mvx.IoCProvider.Resolve<IUserProvider>();

		#endregion

		#region Constructors

		/// <summary>
		/// Конструктор
		/// </summary>
		public ClientSettingsViewModel(IAppSettings appSettings, ILocalStorage localStorage)
		{
			// The copy is taken once here and is not rebuilt from the application settings later.
			// Edits made elsewhere to the settings after construction therefore do not show on
			// this screen until a submit replaces the copy.
			_appSettings = appSettings;
			// This copy is what lets the user edit freely: nothing reaches the application
			// settings until submit.
			_clientEnvironment = ObservableClientEnvironment.FromOriginal(appSettings.Environment);
			_localStorage = localStorage;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Обработка клика
		/// </summary>
		private async Task DoItemClickCommand(CellElement item)
		{
			// A tap that arrives without a cell is ignored rather than opening the details screen.
			if (item == null) return;

			// The tapped cell itself is passed as the navigation parameter, so the details screen
			// works on the same cell object and its setter delegate.
			await NavigationService.Navigate<ClientSettingDetailsViewModel, CellElement>(item);
		}

		/// <summary>
		/// Применение параметров
		/// </summary>
		private async Task DoSubmitCommand()
		{
			// Any failure in applying, logging out or reloading is reported and does not escape
			// the command. The finally block still hides the loading indicator on every path.
			try
			{
				ShowLoading();

				// The copy is applied onto the live environment before the logout check. A logout
				// therefore runs with the new API address already in place.
				await _clientEnvironment.UpdateClientSettings(_appSettings.Environment);

				// Only an edit to the API address triggers this step. Edits to the client id or
				// keys alone are applied without a logout.
				if (_isApiChanged)
				{
					// Writes an empty string under the profile info key rather than removing the
					// key.
					_localStorage.AddOrUpdateValue($"{CrossSettingsName.ProfileInfo}", "");
					await UserProvider.Logout(true, false);
					// Reset only after the logout call returns. If the logout throws, the flag
					// stays set and the next submit tries the logout again.
					_isApiChanged = false;
				}

				// Takes a new copy of the copy that was just applied. Further edits then go into a
				// separate object, and the cells rebuilt by the reload point at it rather than at
				// the applied one.
				_clientEnvironment = ObservableClientEnvironment.FromOriginal(_clientEnvironment);
				await ReloadItems();
			}
			catch (Exception e)
			{
				ReportError(e);
			}
			finally
			{
				HideLoading();
			}
		}

		/// <summary>
		/// Возвращает описание
		/// </summary>
		private static string GetDisplayDescription(Type type, string propertyName)
		{
			// The named property must exist on the given type, or the lookup gets no property to
			// read. A property without the display attribute gives a null description.
			return type.GetProperty(propertyName).GetCustomAttribute<DisplayAttribute>()?.Description;
		}

		/// <summary>
		/// Возвращает данные для отображения
		/// </summary>
		protected override async Task<IList<ExtendedObservableCollection<CellElement>>>
			LoadOnDemandItems(CancellationToken ct = default)
		{
			// Each inner collection is one titled group. Groups appear in the order they are added
			// below.
			var items = new ExtendedObservableCollection<ExtendedObservableCollection<CellElement>>();

			// An empty list of groups is returned here instead of building cells against a missing
			// environment.
			if (_clientEnvironment == null)
				return await Task.FromResult(items);

			#region Caldavex

			// Editable cell for the API address. Its setter is the only one that marks the API as
			// changed, which later forces a logout on submit.
			var urlCaldavex = new EditableCellElement(
				GetDisplayDescription(typeof(ICaldavexEndpoint), nameof(ICaldavexEndpoint.AppUrl)),
				_clientEnvironment,
				nameof(ICaldavexEndpoint.AppUrl),
				_clientEnvironment.CaldavexEndpoint.AppUrl,
				(value) =>
				{
					((ObservableCaldavexEndpoint)_clientEnvironment.CaldavexEndpoint).AppUrl = value;
					// Only this setter raises the flag; the client id, key and other fields below
					// do not.
					_isApiChanged = true;
				});

			// The setters in this group cast the endpoint to its observable type. They depend on
			// the copy holding that type, and a different implementation would make the cast throw
			// when a value is set.
			var clientId = new EditableCellElement(
				GetDisplayDescription(typeof(ICaldavexEndpoint), nameof(ICaldavexEndpoint.ClientId)),
				_clientEnvironment,
				nameof(ICaldavexEndpoint.ClientId),
				_clientEnvironment.CaldavexEndpoint.ClientId,
				(value) =>
				{
					((ObservableCaldavexEndpoint)_clientEnvironment.CaldavexEndpoint).ClientId = value;
				});

			var publicKey = new EditableCellElement(
				GetDisplayDescription(typeof(ICaldavexEndpoint), nameof(ICaldavexEndpoint.PublicKey)),
				_clientEnvironment,
				nameof(ICaldavexEndpoint.PublicKey),
				_clientEnvironment.CaldavexEndpoint.PublicKey,
				(value) =>
				{
					((ObservableCaldavexEndpoint)_clientEnvironment.CaldavexEndpoint).PublicKey = value;
				});

			var fileStorageUrl = new EditableCellElement(
				GetDisplayDescription(typeof(ICaldavexEndpoint), nameof(ICaldavexEndpoint.FileStorageUrl)),
				_clientEnvironment,
				nameof(ICaldavexEndpoint.FileStorageUrl),
				_clientEnvironment.CaldavexEndpoint.FileStorageUrl,
				(value) =>
				{
					((ObservableCaldavexEndpoint)_clientEnvironment.CaldavexEndpoint).FileStorageUrl = value;
				});

			var offerId = new EditableCellElement(
				GetDisplayDescription(typeof(ICaldavexEndpoint), nameof(ICaldavexEndpoint.OfferId)),
				_clientEnvironment,
				nameof(ICaldavexEndpoint.OfferId),
				_clientEnvironment.CaldavexEndpoint.OfferId,
				(value) =>
				{
					((ObservableCaldavexEndpoint)_clientEnvironment.CaldavexEndpoint).OfferId = value;
				});

			var privacyId = new EditableCellElement(
				GetDisplayDescription(typeof(ICaldavexEndpoint), nameof(ICaldavexEndpoint.PrivacyId)),
				_clientEnvironment,
				nameof(ICaldavexEndpoint.PrivacyId),
				_clientEnvironment.CaldavexEndpoint.PrivacyId,
				(value) =>
				{
					((ObservableCaldavexEndpoint)_clientEnvironment.CaldavexEndpoint).PrivacyId = value;
				});

			// The group order differs from the order the cells are created: the file storage
			// address is placed second, right after the API address.
			items.Add(new ExtendedObservableCollection<CellElement>("Caldavex")
			{
				urlCaldavex, fileStorageUrl, clientId, publicKey, offerId, privacyId
			});

			#endregion

			// The description is looked up on the interface by the bare property name; nameof
			// yields only the name, so the same name must exist on that interface.
			var appImageSource = new EditableCellElement(
				GetDisplayDescription(typeof(IClientEnvironment), nameof(_clientEnvironment.AppImageSource)),
				_clientEnvironment,
				nameof(_clientEnvironment.AppImageSource),
				_clientEnvironment.AppImageSource,
				(value) =>
				{
					_clientEnvironment.AppImageSource = value;
				});

			// Display-only cell: Text holds the property name and DetailText its current value. No
			// setter is attached, so the value cannot be changed from this list.
			var appName = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(IClientEnvironment), nameof(_clientEnvironment.AppName)))
			{
				Entity = _clientEnvironment,
				Text = nameof(_clientEnvironment.AppName),
				DetailText = _clientEnvironment.AppName
			};

			// The value is turned into a string once, when the list is built. A later change to
			// the copy shows only after the list reloads.
			var version = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(IClientEnvironment), nameof(_clientEnvironment.Version)))
			{
				Entity = _clientEnvironment,
				Text = nameof(_clientEnvironment.Version),
				DetailText = _clientEnvironment.Version.ToString()
			};

			var deviceId = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(IClientEnvironment), nameof(_clientEnvironment.DeviceId)))
			{
				Entity = _clientEnvironment,
				Text = nameof(_clientEnvironment.DeviceId),
				DetailText = _clientEnvironment.DeviceId.ToString()
			};

			var platform = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(IClientEnvironment), nameof(_clientEnvironment.Platform)))
			{
				Entity = _clientEnvironment,
				Text = nameof(_clientEnvironment.Platform),
				DetailText = _clientEnvironment.Platform.ToString()
			};

			// Main group: image source (editable), name, version, device id and platform.
			items.Add(new ExtendedObservableCollection<CellElement>("Основные")
			{
				appImageSource, appName, version, deviceId, platform
			});

			// The crash manager switch is read from and written to the object exposed as
			// HockeyApp, and its description comes from the app center settings interface.
			var enableCrashManager = new CheckedCellElement(
				GetDisplayDescription(typeof(IAppCenterSettings), nameof(_clientEnvironment.HockeyApp.EnableCrashManager)),
				_clientEnvironment,
				nameof(_clientEnvironment.HockeyApp.EnableCrashManager),
				_clientEnvironment.HockeyApp.EnableCrashManager,
				(value) =>
				{
					((ObservableAppCenterSettings)_clientEnvironment.HockeyApp).EnableCrashManager = value;
				});
			items.Add(new ExtendedObservableCollection<CellElement>("AppCenter")
			{
				enableCrashManager
			});

			var enable = new CheckedCellElement(
				GetDisplayDescription(typeof(IPushNotificationSettings), nameof(_clientEnvironment.PushNotification.Enable)),
				_clientEnvironment,
				nameof(_clientEnvironment.PushNotification.Enable),
				_clientEnvironment.PushNotification.Enable,
				(value) =>
				{
					((ObservablePushNotificationSettings)_clientEnvironment.PushNotification).Enable = value;
				});
			// The push token cell gets a null setter, so no change is written back to the copy.
			var token = new EditableCellElement(
				GetDisplayDescription(typeof(IPushNotificationSettings), nameof(_clientEnvironment.PushNotification.Token)),
				_clientEnvironment,
				nameof(_clientEnvironment.PushNotification.Token),
				_clientEnvironment.PushNotification.Token,
				null);
			items.Add(new ExtendedObservableCollection<CellElement>("Оповещения")
			{
				enable, token
			});

			// The analytics group is added only when both the analytics block and its Google entry
			// are present. Otherwise it is skipped and the server group follows the notifications
			// group.
			if (_clientEnvironment.Analytics?.Google != null)
			{
				items.Add(GoogleAnalytics(_clientEnvironment.Analytics.Google));
			}

			// An empty field shows as empty because the stored value is nullable. On save, text
			// that does not parse as an integer becomes null: "6" stores 6, while "" or "six"
			// stores null.
			var verifyPhoneCodeLength = new EditableCellElement(
				GetDisplayDescription(typeof(IServerSettings), nameof(_clientEnvironment.ServerSettings.VerifyPhoneCodeLength)),
				_clientEnvironment,
				nameof(_clientEnvironment.ServerSettings.VerifyPhoneCodeLength),
				_clientEnvironment.ServerSettings.VerifyPhoneCodeLength?.ToString(),
				(value) =>
				{
					((ObservableServerSettings)_clientEnvironment.ServerSettings).VerifyPhoneCodeLength = int.TryParse(value, out var intValue) ?
						intValue : (int?)null;
				});

			// A null stored value is shown as unchecked. The first toggle then writes an explicit
			// true or false.
			var forceDisableInputSocial = new CheckedCellElement(
				GetDisplayDescription(typeof(IServerSettings), nameof(_clientEnvironment.ServerSettings.ForceDisableInputSocial)),
				_clientEnvironment,
				nameof(_clientEnvironment.ServerSettings.ForceDisableInputSocial),
				_clientEnvironment.ServerSettings.ForceDisableInputSocial.GetValueOrDefault(),
				(value) =>
				{
					((ObservableServerSettings)_clientEnvironment.ServerSettings).ForceDisableInputSocial = value;
				});

			// Unlike the code length above, text that does not parse stores 0 instead of null:
			// "16" gives 16, while "abc" gives 0.
			var cardNumberOfDigits = new EditableCellElement(
				GetDisplayDescription(typeof(IServerSettings), nameof(_clientEnvironment.ServerSettings.CardNumberOfDigits)),
				_clientEnvironment,
				nameof(_clientEnvironment.ServerSettings.CardNumberOfDigits),
				_clientEnvironment.ServerSettings.CardNumberOfDigits.ToString(),
				(value) =>
				{
					((ObservableServerSettings)_clientEnvironment.ServerSettings).CardNumberOfDigits = int.TryParse(value, out var intValue) ?
						intValue : 0;
				});

			// This flag lives on the environment itself, not on the server settings object, but it
			// is shown in the server group.
			var anonymVirtualCard = new CheckedCellElement(
				GetDisplayDescription(typeof(IClientEnvironment), nameof(_clientEnvironment.AnonymVirtualCard)),
				_clientEnvironment,
				nameof(_clientEnvironment.AnonymVirtualCard),
				_clientEnvironment.AnonymVirtualCard,
				(value) =>
				{
					_clientEnvironment.AnonymVirtualCard = value;
				});

			var resendCodeConfirmTime = new EditableCellElement(
				GetDisplayDescription(typeof(IClientEnvironment), nameof(_clientEnvironment.ResendCodeConfirmTime)),
				_clientEnvironment,
				nameof(_clientEnvironment.ResendCodeConfirmTime),
				_clientEnvironment.ResendCodeConfirmTime.ToString(),
				(value) =>
				{
					// Text that does not parse becomes 0. Negative numbers such as "-5" parse and
					// are stored as they are.
					_clientEnvironment.ResendCodeConfirmTime = int.TryParse(value, out var intValue) ? intValue : 0;
				});

			// Server group, in the order the cells are created.
			items.Add(new ExtendedObservableCollection<CellElement>("Сервер")
			{
				verifyPhoneCodeLength, forceDisableInputSocial,
				cardNumberOfDigits, anonymVirtualCard, resendCodeConfirmTime
			});

			// Device information cells display the stored strings directly, with no conversion, so
			// null values pass straight into DetailText.
			var build = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(IDeviceInfoSettings), nameof(_clientEnvironment.DeviceInfoSettings.Build)))
			{
				Entity = _clientEnvironment,
				Text = nameof(_clientEnvironment.DeviceInfoSettings.Build),
				DetailText = _clientEnvironment.DeviceInfoSettings.Build
			};

			var bundle = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(IDeviceInfoSettings), nameof(_clientEnvironment.DeviceInfoSettings.Bundle)))
			{
				Entity = _clientEnvironment,
				Text = nameof(_clientEnvironment.DeviceInfoSettings.Bundle),
				DetailText = _clientEnvironment.DeviceInfoSettings.Bundle
			};

			var deviceModel = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(IDeviceInfoSettings), nameof(_clientEnvironment.DeviceInfoSettings.DeviceModel)))
			{
				Entity = _clientEnvironment,
				Text = nameof(_clientEnvironment.DeviceInfoSettings.DeviceModel),
				DetailText = _clientEnvironment.DeviceInfoSettings.DeviceModel
			};

			var systemVersion = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(IDeviceInfoSettings), nameof(_clientEnvironment.DeviceInfoSettings.SystemVersion)))
			{
				Entity = _clientEnvironment,
				Text = nameof(_clientEnvironment.DeviceInfoSettings.SystemVersion),
				DetailText = _clientEnvironment.DeviceInfoSettings.SystemVersion
			};

			var deviceInfoVersion = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(IDeviceInfoSettings), nameof(_clientEnvironment.DeviceInfoSettings.Version)))
			{
				Entity = _clientEnvironment,
				Text = nameof(_clientEnvironment.DeviceInfoSettings.Version),
				DetailText = _clientEnvironment.DeviceInfoSettings.Version
			};

			// The emulator flag is shown as a check cell but receives a null setter, so toggling
			// it writes nothing.
			var isEmulator = new CheckedCellElement(
				GetDisplayDescription(typeof(IDeviceInfoSettings), nameof(_clientEnvironment.DeviceInfoSettings.IsEmulator)),
				_clientEnvironment,
				nameof(_clientEnvironment.DeviceInfoSettings.IsEmulator),
				_clientEnvironment.DeviceInfoSettings.IsEmulator,
				null);

			// Device information group: five display-only values and the emulator flag.
			items.Add(new ExtendedObservableCollection<CellElement>("Информация по девайсу")
			{
				build, bundle, deviceModel, systemVersion, deviceInfoVersion, isEmulator
			});

			// Only the enable switch in this group writes back to the copy. The view localization
			// switch gets a null setter and the default language is display-only.
			var localizationEnable = new CheckedCellElement(
				GetDisplayDescription(typeof(ILocalizationSettings), nameof(_clientEnvironment.Localization.Enable)),
				_clientEnvironment,
				nameof(_clientEnvironment.Localization.Enable),
				_clientEnvironment.Localization.Enable,
				(value) =>
				{
					((ObservableLocalizationSettings)_clientEnvironment.Localization).Enable = value;
				});

			var viewLocalization = new CheckedCellElement(
				GetDisplayDescription(typeof(ILocalizationSettings), nameof(_clientEnvironment.Localization.ViewLocalization)),
				_clientEnvironment,
				nameof(_clientEnvironment.Localization.ViewLocalization),
				_clientEnvironment.Localization.ViewLocalization,
				null);

			var defaultLanguage = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(ILocalizationSettings), nameof(_clientEnvironment.Localization.DefaultLanguage)))
			{
				Entity = _clientEnvironment,
				Text = nameof(_clientEnvironment.Localization.DefaultLanguage),
				DetailText = _clientEnvironment.Localization.DefaultLanguage
			};

			// Localization group: enable switch, view localization switch and default language.
			items.Add(new ExtendedObservableCollection<CellElement>("Localization")
			{
				localizationEnable, viewLocalization, defaultLanguage
			});

			#region ShowOptions

			// Show option values are displayed through ToString and cannot be edited here.
			var profileCardViewModelOld = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(IShowOptions), nameof(_clientEnvironment.ShowOptions.ProfileCardOldViewModel)))
			{
				Entity = _clientEnvironment,
				Text = nameof(_clientEnvironment.ShowOptions.ProfileCardOldViewModel),
				DetailText = _clientEnvironment.ShowOptions.ProfileCardOldViewModel.ToString()
			};

			var profileCardViewModel = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(IShowOptions), nameof(_clientEnvironment.ShowOptions.ProfileCardViewModel)))
			{
				Entity = _clientEnvironment,
				Text = nameof(_clientEnvironment.ShowOptions.ProfileCardViewModel),
				DetailText = _clientEnvironment.ShowOptions.ProfileCardViewModel.ToString()
			};

			var personalOffersViewModel = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(IShowOptions), nameof(_clientEnvironment.ShowOptions.PersonalOffersViewModel)))
			{
				Entity = _clientEnvironment,
				Text = nameof(_clientEnvironment.ShowOptions.PersonalOffersViewModel),
				DetailText = _clientEnvironment.ShowOptions.PersonalOffersViewModel.ToString()
			};

			var personalGoodsViewModel = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(IShowOptions), nameof(_clientEnvironment.ShowOptions.PersonalGoodsViewModel)))
			{
				Entity = _clientEnvironment,
				Text = nameof(_clientEnvironment.ShowOptions.PersonalGoodsViewModel),
				DetailText = _clientEnvironment.ShowOptions.PersonalGoodsViewModel.ToString()
			};

			var favoriteGoodsViewModel = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(IShowOptions), nameof(_clientEnvironment.ShowOptions.FavoriteGoodsViewModel)))
			{
				Entity = _clientEnvironment,
				Text = nameof(_clientEnvironment.ShowOptions.FavoriteGoodsViewModel),
				DetailText = _clientEnvironment.ShowOptions.FavoriteGoodsViewModel.ToString()
			};

			// The current profile card option is listed before the old one, which reverses the
			// order the two cells are created in.
			items.Add(new ExtendedObservableCollection<CellElement>("ShowOptions")
			{
				profileCardViewModel, profileCardViewModelOld,
				personalOffersViewModel, personalGoodsViewModel, favoriteGoodsViewModel
			});

			#endregion

			// No asynchronous work is done, and the finished list is wrapped in an already
			// completed task.
			return await Task.FromResult(items);
		}

		/// <summary>
		/// Builds the analytics group for one analytics entry: its type as a display-only cell and
		/// its enable switch. The switch writes straight into the entry passed in, which is
		/// expected to belong to the working copy.
		/// </summary>
		private ExtendedObservableCollection<CellElement> GoogleAnalytics(ILxAnalyticProperties analytic)
		{
			// Group title for the analytics group.
			const string googleAnalyticGroupName = "Аналитика";

			// Entity is the whole environment copy rather than the analytics entry, matching the
			// other cells on this screen.
			var analyticType = new ClientSettingsCellElement(
				GetDisplayDescription(typeof(ILxAnalyticProperties), nameof(analytic.AnalyticType)))
			{
				Entity = _clientEnvironment,
				Text = nameof(analytic.AnalyticType),
				DetailText = analytic.AnalyticType.ToString()
			};

			// The setter casts the entry to its observable type, so the entry must be that type
			// when the switch is toggled.
			var enable = new CheckedCellElement(
				GetDisplayDescription(typeof(ILxAnalyticProperties), nameof(analytic.Enable)),
				_clientEnvironment,
				nameof(analytic.Enable),
				analytic.Enable,
				(value) =>
				{
					((ObservableAnalyticProperties)analytic).Enable = value;
				});

			// The group contains the analytic type first and the enable switch second.
			return new ExtendedObservableCollection<CellElement>(googleAnalyticGroupName)
			{
				analyticType, enable
			};
		}

		#endregion
	}
}
