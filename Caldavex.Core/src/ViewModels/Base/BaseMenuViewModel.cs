/*
 * Builds and keeps up to date the side-menu entries for a view model, and handles menu taps and
 * language switching. Entries come from BindViewModelForMenuAttribute attributes on module types
 * from ILxModuleManager and on the concrete view model type. They are filtered by sign-in state
 * and by configured show options, then ordered by the titles in SideMenuOrderConfigurator.
 * Assigning IsAuth rebuilds Items, and ViewAppearing sets it and subscribes to auth, user-info,
 * notification and locale messages; ViewDisappeared disposes the three messenger tokens. A
 * language picked from the action sheet is stored and applied to the providers and request
 * headers, then the menu is rebuilt and the app returns to the main presentation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Caldavex.Core.Configs;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.Messages;
using Caldavex.Core.Modules;
using Caldavex.Core.Navigation;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.ConnectionService;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings;
using Caldavex.Core.ViewModels.Attributes;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Xamarin.Yaml.Localization;

namespace Caldavex.Core.ViewModels.Base
{
    /// <summary>
    /// Subclasses add their own menu entries by carrying BindViewModelForMenuAttribute, and may
    /// override item building, cell conversion and tap handling.
    /// </summary>
    public abstract class BaseMenuViewModel : BaseViewModel, IBaseMenuViewModel
    {
        #region const

        #endregion

        #region Vars

        /// <summary>
        /// Kept so that ViewDisappeared can dispose the subscriptions made in ViewAppearing.
        /// </summary>
        private MvxSubscriptionToken _authSubscriptionToken;
        private MvxSubscriptionToken _notificationsSubscriptionToken;
        private MvxSubscriptionToken _userInfoSubscriptionToken;
        /// <summary>
        /// Its Configuration.Order lists the titles in display order; GetCurrentItems throws when
        /// Order is null.
        /// </summary>
        private readonly SideMenuOrderConfigurator _orderConfigurator;

        private IList<MenuCellElement> _items;
        private int _badges = 0;
        private IMvxCommand _itemClickCommand;
        private IMvxCommand _changeLocalizationCommand;
        /// <summary>
        /// Nullable so the first assignment in ViewAppearing always counts as a change, even for
        /// false (null != false), which builds Items on first appearance.
        /// </summary>
        private bool? _isAuth;
        /// <summary>
        /// One cell reused across rebuilds, so a badge set by UpdateNotificationsMessage stays on
        /// the cell that is currently in Items.
        /// </summary>
        private MenuCellElement _notificationCellElement;

        #endregion

        #region Properties

        public IMvxCommand ChangeLocalizationCommand =>
            _changeLocalizationCommand ??= new MvxCommand(DoChangeLocalizationElement);

        /// <summary>
        /// False when Environment, Localization or Enable is missing.
        /// </summary>
        public bool IsLocalization => AppSettings.Current.Environment?.Localization?.Enable == true;

        /// <summary>
        /// Stored culture name upper-cased, e.g. "en" gives "EN"; empty when nothing is stored yet.
        /// </summary>
        public string CurrentCulture => LocalStorage.GetValueOrDefault("CultureInfo", string.Empty).ToUpper();

        public CaldavexUser CurrentUser => UserContext.CurrentUser;

        /// <summary>
        /// Uses the plural name of the user's currency, lower-cased, or else the localized default
        /// currency plural, as the argument of the Balance.ShortInfo.Title text.
        /// </summary>
        public virtual string UserBalanceTitle =>
            Localize.GetText(
                "Balance.ShortInfo.Title",
                CurrentUser?.BalanceShortInfo?.Balance?.CurrencyInfo?.NameCases?.Plural.ToLower() ??
                Localize.GetText("Purchases.Currency.BNS.Plural").ToLower() ?? ""
            );


        /// <summary>
        /// A new object on every read, carrying only the Amount of the first detailed balance item;
        /// the amount is null when the user or items are missing.
        /// </summary>
        public virtual PublicApi.SDK.BalanceShortInfo UserBalance =>
            new PublicApi.SDK.BalanceShortInfo
            {
                Balance = new PublicApi.SDK.MoneyViewModel
                {
                    Amount = CurrentUser?.DetailedBalance?.Items?.FirstOrDefault()?.Amount
                }
            };

        public virtual string AppName => this["BaseMenuViewModel.AppName"] ?? string.Empty;

        public virtual bool IsAuth
        {
            // Reads false until the first assignment.
            get => _isAuth ?? false;
            private set
            {
                // Returning early skips the rebuild of Items when the state is unchanged.
                if (_isAuth == value)
                    return;

                SetProperty(ref _isAuth, value);

                // Notifies the dependent user properties as well, and rebuilds Items because the
                // show-option filtering depends on IsAuth.
                RaisePropertyChanged(() => IsAuth);
                RaisePropertyChanged(() => CurrentUser);
                RaisePropertyChanged(() => UserBalance);
                Items = GetCurrentItems();
            }
        }

        public bool HaveIsVirtualCard => AppSettings.Current.Environment.AnonymVirtualCard;

        private MenuCellElement NotificationCellElement =>
            _notificationCellElement ?? (_notificationCellElement = new MenuCellElement());

        public IList<MenuCellElement> Items
        {
            // Created lazily so bindings never see null before the first build.
            get => _items ??= new ExtendedObservableCollection<MenuCellElement>();
            protected set => SetProperty(ref _items, value);
        }

        public virtual IMvxCommand ItemClickCommand
        {
            get =>
                _itemClickCommand ??=
                    new MvxAsyncCommand<MenuCellElement>(DoItemClickCommand);
            // Replacing the command bypasses DoItemClickCommand.
            set => _itemClickCommand = value;
        }

        /// <summary>
        /// Only set on iOS, from UpdateNotificationsMessage.
        /// </summary>
        public int Badges
        {
            get => _badges;
            set => SetProperty(ref _badges, value);
        }

        protected IUpdateProvider UpdateProvider { get; }
        protected ILocalizationProvider LocalizationProvider { get; }
        protected ICurrentUserContext UserContext { get; }
        protected IMvxMessenger Messenger { get; }
        protected ISideMenuHelper SideMenuHelper { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// The order configurator and side-menu helper are taken as IoC singletons, while the
        /// update provider comes from a plain Resolve.
        /// </summary>
        public BaseMenuViewModel(IMvxMessenger messenger, ICurrentUserContext userContext,
            ILocalizationProvider localizationProvider)
        {
            Messenger = messenger;
            UserContext = userContext;
            LocalizationProvider = localizationProvider;
            _orderConfigurator = Mvx.IoCProvider.GetSingleton<SideMenuOrderConfigurator>();
            SideMenuHelper = Mvx.IoCProvider.GetSingleton<ISideMenuHelper>();

            UpdateProvider = Mvx.IoCProvider.Resolve<IUpdateProvider>();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Keeps only attributes whose Options is Settings and decides their visibility from the
        /// ShowOptions config property named by ViewModelType's name or SectionName. Example: an
        /// attribute for ProfileViewModel reads property "ProfileViewModel"; if it holds OnlyAuth,
        /// the attribute is kept only when IsAuth is true. A missing property, or a value that is
        /// not a ShowOptions, counts as All.
        /// </summary>
        private List<BindViewModelForMenuAttribute> GetAttributsFromConfig(
            List<BindViewModelForMenuAttribute> attributesItems)
        {
            List<BindViewModelForMenuAttribute> settingAttributsItems = new List<BindViewModelForMenuAttribute>();

            foreach (BindViewModelForMenuAttribute tempMenu in attributesItems)
            {
                if (tempMenu.Options == BindViewModelForMenuAttribute.ShowOptions.Settings)
                {
                    string SectionMenu = tempMenu.ViewModelType?.Name ?? tempMenu.SectionName;
                    if (String.IsNullOrEmpty(SectionMenu))
                    {
                        // The error is reported but the loop goes on; an empty name matches no
                        // property, so the entry falls back to All.
                        ReportError(
                            new NullReferenceException(
                                "Неправильно заданы параметры Атрибута указывающего на VM, к которой применяется параметр ShowOption.Settings из config"));
                    }

                    // Reads the ShowOptions object's public properties by reflection; a null
                    // ShowOptions also yields null and so All.
                    var sectionMenu = AppSettings.Current.Environment.ShowOptions?.GetType().GetProperties()
                        .FirstOrDefault(sectionMenu => sectionMenu.Name == SectionMenu)?.GetValue(
                            AppSettings.Current.Environment.ShowOptions);
                    BindViewModelForMenuAttribute.ShowOptions settingOptions =
                        sectionMenu is BindViewModelForMenuAttribute.ShowOptions options
                            ? options
                            : BindViewModelForMenuAttribute.ShowOptions.All;

                    if (IsAuth)
                    {
                        if (settingOptions == BindViewModelForMenuAttribute.ShowOptions.All
                            || settingOptions == BindViewModelForMenuAttribute.ShowOptions.OnlyAuth)
                        {
                            settingAttributsItems.Add(tempMenu);
                        }
                    }
                    else if (
                        settingOptions == BindViewModelForMenuAttribute.ShowOptions.All
                        || settingOptions ==
                        BindViewModelForMenuAttribute.ShowOptions.OnlyAnonym)
                    {
                        settingAttributsItems.Add(tempMenu);
                    }
                }
            }

            return settingAttributsItems;
        }


        /// <summary>
        /// Does nothing when the key equals the stored culture. Loading is hidden in finally even
        /// when a step throws, and the navigation to main runs only when every step succeeds, since
        /// an exception skips it.
        /// </summary>
        private async void ChangeCulture(string cultureKey)
        {
            // CurrentCulture is upper-cased, so it is lowered back before comparing, e.g. "EN"
            // becomes "en".
            if (cultureKey == CurrentCulture.ToLower())
                return;

            try
            {
                ShowLoading();
                var newCultureInfo = new System.Globalization.CultureInfo(cultureKey);
                LocalStorage.AddOrUpdateValue("CultureInfo", newCultureInfo.Name);
                await LocalizationProvider.ChangeCulture(newCultureInfo);
                await I18N.Instance.ChangeLocale(cultureKey);
                // Removing first leaves accept-language holding only the new culture key.
                Mvx.IoCProvider.Resolve<IConnectionService>()?.RemoveHeader("accept-language");
                Mvx.IoCProvider.Resolve<IConnectionService>()?.AddHeader("accept-language", new[] { cultureKey }, false);
                LocalizationHelper.SetLanguageForUserDialogs();
                Items = GetCurrentItems();
            }
            finally
            {
                HideLoading();
            }

            await NavigationService.ChangePresentation(new ToMainPresentationHint());
        }

        /// <summary>
        /// Returns an empty menu when no module manager is registered.
        /// </summary>
        protected virtual IList<MenuCellElement> GetCurrentItems()
        {
            if (!Mvx.IoCProvider.TryResolve<ILxModuleManager>(out var moduleManager))
                return new List<MenuCellElement>();

            List<BindViewModelForMenuAttribute> attributesItems = new List<BindViewModelForMenuAttribute>();
            foreach (Type _module in moduleManager.GetModuleTypes())
            {
                var bindAttr = _module.GetCustomAttributes<BindViewModelForMenuAttribute>();
                attributesItems.AddRange(bindAttr);
            }

            // The concrete view model's own attributes join those gathered from the modules.
            var baseAttributes = GetType().GetCustomAttributes<BindViewModelForMenuAttribute>();
            attributesItems.AddRange(baseAttributes);
            // Computed before the show-option filter below, which drops Settings entries because
            // they are not All, OnlyAuth or OnlyAnonym; the approved ones are appended back
            // afterwards.
            List<BindViewModelForMenuAttribute> settingAttributesItems = GetAttributsFromConfig(attributesItems);

            // filtering by show options
            if (IsAuth)
                attributesItems = attributesItems.Where(x =>
                    x.Options == BindViewModelForMenuAttribute.ShowOptions.All ||
                    x.Options == BindViewModelForMenuAttribute.ShowOptions.OnlyAuth).ToList();
            else
                attributesItems = attributesItems.Where(x =>
                    x.Options == BindViewModelForMenuAttribute.ShowOptions.All ||
                    x.Options == BindViewModelForMenuAttribute.ShowOptions.OnlyAnonym).ToList();

            attributesItems.AddRange(settingAttributesItems);

            List<BindViewModelForMenuAttribute> orderedAttributesItems = new List<BindViewModelForMenuAttribute>();

            // A null Order throws, while an empty Order just gives an empty menu.
            if (_orderConfigurator.Configuration.Order is null)
                throw new Exception("Side menu config not exists or empty");

            // Attributes whose OrderBy, or TitleLocalizationKey when OrderBy is null, appears in
            // no Order title are dropped, and for each title only the first match is used.
            // Example: Order ["Menu.Profile", "Menu.News"] gives Profile then News whatever order
            // the attributes were found in.
            foreach (string title in _orderConfigurator.Configuration.Order)
            {
                var bindAction = attributesItems.FirstOrDefault(x => (x.OrderBy ?? x.TitleLocalizationKey) == title);

                if (bindAction != null)
                    orderedAttributesItems.Add(bindAction);
            }

            return orderedAttributesItems.Select(ConvertAttributeToCellElement).ToList();
        }

        protected virtual MenuCellElement ConvertAttributeToCellElement(BindViewModelForMenuAttribute attribute)
        {
            // Badge entries share NotificationCellElement; text and image are refreshed on each
            // rebuild while the badge count set by messages stays.
            if (attribute.IsBadge)
            {
                NotificationCellElement.Text = this[attribute.TitleLocalizationKey];
                NotificationCellElement.ImageModel = attribute.ImageName;
                return CellElementCommand(NotificationCellElement, attribute);
            }

            var menuElement = new MenuCellElement
            {
                Text = this[attribute.TitleLocalizationKey],
                ImageModel = attribute.ImageName
            };
            return CellElementCommand(menuElement, attribute);
        }

        protected MenuCellElement CellElementCommand(MenuCellElement menuCell,
            BindViewModelForMenuAttribute attribute)
        {
            // When both ViewModelType and NavigationUrl are set, the URL command wins because it
            // is assigned second; with neither set, the cell keeps whatever Command it already
            // had.
            if (attribute.ViewModelType != null)
                menuCell.Command = new MvxAsyncCommand(() => ShowMenuItem(attribute.ViewModelType));
            if (!string.IsNullOrWhiteSpace(attribute.NavigationUrl))
                menuCell.Command = new MvxAsyncCommand(() => NavigationService.Navigate(attribute.NavigationUrl));
            return menuCell;
        }

        /// <summary>
        /// Async commands are awaited; other commands run only if CanExecute passes with this view
        /// model as the parameter. A null item or command does nothing.
        /// </summary>
        protected virtual async Task DoItemClickCommand(MenuCellElement item)
        {
            if (item?.Command != null)
                if (item.Command is MvxAsyncCommand)
                {
                    await (item.Command as MvxAsyncCommand).ExecuteAsync(item);
                }
                else if (item.Command.CanExecute(this))
                    item.Command.Execute();
        }

        protected virtual void DoChangeLocalizationElement()
        {
            // Offers exactly two languages, ru and en, as a bottom sheet; Cancel does nothing.
            var config = new ActionSheetConfig
            {
                Title = this["ViewModels.LocalizationViewModel.Texts.Header"],
                Message = this["ViewModels.LocalizationViewModel.Texts.Description"],
                UseBottomSheet = true,
                Options = new List<ActionSheetOption>
                {
                    new ActionSheetOption(this["ViewModels.LocalizationViewModel.Languages.Russian"],
                        () => { ChangeCulture("ru"); }),
                    new ActionSheetOption(this["ViewModels.LocalizationViewModel.Languages.English"],
                        () => { ChangeCulture("en"); }),
                },
                Cancel = new ActionSheetOption(this["ViewModels.LocalizationViewModel.Buttons.Cancel"],
                    () => { })
            };

            UserDialogs.ActionSheet(config);
        }

        #endregion

        #region Methods

        public void ShowMenuItemSync<TViewModel>() where TViewModel : IBaseViewModel
        {
            // Each navigation helper attaches a presentation bundle naming this view model type as
            // the requester.
            var bundle = NavigationHelper.CreateRequestedByPresentationBundle(GetType());
            NavigationService.NavigateSync<TViewModel>(bundle);
        }

        public void ShowMenuItemSync(Type viewModelType)
        {
            var bundle = NavigationHelper.CreateRequestedByPresentationBundle(GetType());
            NavigationService.Navigate(viewModelType, presentationBundle: bundle);
        }

        public async Task<bool> ShowMenuItem<TViewModel>() where TViewModel : IBaseViewModel
        {
            var bundle = NavigationHelper.CreateRequestedByPresentationBundle(GetType());
            return await NavigationService.Navigate<TViewModel>(bundle);
        }

        public async Task<bool> ShowMenuItem(Type viewModelType)
        {
            var bundle = NavigationHelper.CreateRequestedByPresentationBundle(GetType());
            // Tapping the entry for the view model the side-menu helper reports toggles the menu
            // and returns false instead of navigating.
            if (viewModelType == SideMenuHelper.GetViewModelType())
            {
                //Закрываем сайд меню
                SideMenuHelper.ToggleMenu();
                return false;
            }
            return await NavigationService.Navigate(viewModelType, presentationBundle: bundle);
        }

        public void ShowMenuItem<TViewModel, TParameter>(TParameter parameter)
            where TViewModel : IMvxViewModel<TParameter>
        {
            var bundle = NavigationHelper.CreateRequestedByPresentationBundle(GetType());
            NavigationService.Navigate<TViewModel, TParameter>(parameter, bundle);
        }

        #endregion

        #region Events

        public override void ViewAppearing()
        {
            base.ViewAppearing();

            // IsAuth is set before subscribing so the menu is built from the current user first.
            IsAuth = UserContext.CurrentUser.IsAuth;
            // Strong references keep these handlers alive until their tokens are disposed.
            _authSubscriptionToken = Messenger.Subscribe<AuthorizationMessage>(message => { IsAuth = message.User.IsAuth; }, MvxReference.Strong);

            _userInfoSubscriptionToken = Messenger.Subscribe<UserInfoMessage>(_ => { RaiseAllPropertiesChanged(); });

            _notificationsSubscriptionToken = Messenger.Subscribe<UpdateNotificationsMessage>(message =>
            {
                NotificationCellElement.Badge = message.Count;
                // Count is a string; a null or empty value gives 0, and the badge total is updated
                // only on iOS.
                if (Settings.Environment.Platform == PublicApi.SDK.PlatformType.ios)
                    Badges = !string.IsNullOrEmpty(message.Count) ? int.Parse(message.Count) : 0;
            }, MvxReference.Strong);

            // This subscription has no token here, and each locale change rebuilds Items and
            // notifies bindings.
            MessengerHubSubscriber.Subscribe((LocaleChangedMessage msg) =>
            {
                Items = GetCurrentItems();
                RaisePropertyChanged(nameof(Items));
            });

            // Published after the subscriptions so the handler above is already in place.
            Messenger.Publish(new UpdateNotificationsMessage(this));
        }

        public override void ViewDisappeared()
        {
            base.ViewDisappeared();

            // Null-conditional calls allow disappearing before any appearance.
            _authSubscriptionToken?.Dispose();
            _userInfoSubscriptionToken?.Dispose();
            _notificationsSubscriptionToken?.Dispose();
        }

        #endregion
    }
}
