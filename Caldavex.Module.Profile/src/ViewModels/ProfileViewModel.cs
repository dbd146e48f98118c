/*
 * A view model for the profile menu. It builds a list of CellElement rows, and each row carries a
 * command that opens a profile sub-screen. The list is rebuilt every time the view appears. A
 * tapped row runs its own command through SelectedItemCommand. Four rows are always present:
 * personal information, contacts, password and cards. A referral row is added when the referral
 * system is enabled in the profile configuration. An exit-loyalty-program row is added only on
 * Android. Logout is always the last row, and a successful logout switches to the main
 * presentation.
 */
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Enums;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels.Deregistration;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Caldavex.Module.Profile.ViewModels
{
    public class ProfileViewModel : BaseViewModel, IProfileViewModel
    {
        IList _items;

        /// <summary>
        /// Executes the tapped row's command only when CanExecute returns true. A row whose Command
        /// is null does nothing, and null is passed as the parameter in both calls.
        /// </summary>
        public IMvxCommand SelectedItemCommand => new MvxCommand<CellElement>((CellElement item) => 
        {
            if (item.Command?.CanExecute(null) == true)
                item.Command.Execute(null);
        });

        /// <summary>
        /// Each element property builds a new CellElement on every read, so a row shows the values
        /// current when ReloadSettings runs. Here a null Username is replaced by the localized
        /// not-found text.
        /// </summary>
        protected virtual CellElement MyInformationElement => new CellElement
        {
            Text = this["ProfileViewModel.CellElements.PersonalInform.Title"],
            DetailText = UserContext.CurrentUser.Username ?? this["ProfileViewModel.CellElements.PersonalInform.NotFoundText"],
            ImageModel = (ImageModel)"ic_profile_cell",
            Type = CellElementType.Profile,
            Command = new MvxAsyncCommand(() => NavigationService.Navigate<ProfilePersonalInformViewModel>()),
        };

        protected virtual CellElement MyContactsElement => new CellElement
        {
            Text = this["ProfileViewModel.CellElements.Contacts"],
            ImageModel = (ImageModel)"ic_contacts_cell",
            Type = CellElementType.RightArrow,
            Command = new MvxAsyncCommand(() => NavigationService.Navigate<ProfileContactsViewModel>()),
        };

        protected virtual CellElement ChangePasswordElement => new CellElement
        {
            Text = this["ProfileViewModel.CellElements.ChangePassword"],
            ImageModel = (ImageModel)"ic_password_cell",
            Type = CellElementType.RightArrow,
            Command = new MvxAsyncCommand(() => NavigationService.Navigate<ProfileNewPasswordViewModel>()),
        };

        protected virtual CellElement ManageCardsElement => new CellElement
        {
            Text = this["ProfileViewModel.CellElements.ManageCards"],
            ImageModel = (ImageModel)"ic_cards_cell",
            Type = CellElementType.RightArrow,
            Command = new MvxAsyncCommand(() => NavigationService.Navigate<ProfileManageCardsViewModel>()),
        };

        protected virtual CellElement ReferralProgramElement => new CellElement
        {
            Text = this["ProfileViewModel.CellElements.ReferralProgram"],
            ImageModel = (ImageModel)"ic_referral_cell",
            Type = CellElementType.RightArrow,
            Command = new MvxAsyncCommand(() => NavigationService.Navigate<ProfileReferralProgramViewModel>()),
        };

        protected virtual CellElement ExitLoyaltyProgramElement => new CellElement
        {
            Text = this["ProfileViewModel.CellElements.ExitLoyaltyProgram"],
            ImageModel = (ImageModel)"ic_delete_cell",
            Type = CellElementType.RightArrow,
            Command = new MvxAsyncCommand(() => NavigationService.Navigate<ProfileDeregistrationReasonViewModel>())
        };

        /// <summary>
        /// Unlike the other rows, this one does not navigate directly: it runs DoLogoutElement,
        /// which decides where to go based on the logout result.
        /// </summary>
        protected virtual CellElement LogoutElement => new CellElement
        {
            Text = this["Exit.Buttons.Logout"],
            ImageModel = (ImageModel)"ic_logout_cell",
            Type = CellElementType.RightArrow,
            Command = new MvxAsyncCommand(DoLogoutElement),
        };

        public override string Title => this["ProfileViewModel.Title"];

        public IList Items
        {
            get => _items;
            protected set => SetProperty(ref _items, value);
        }

        protected IUserProvider UserProvider { get; }
        protected ICurrentUserContext UserContext { get; }
        protected INotificationsProvider NotificationsProvider { get; }

        public ProfileViewModel(ICurrentUserContext userContext, IUserProvider userProvider, INotificationsProvider notificationsProvider)
        {
            UserContext = userContext;
            UserProvider = userProvider;
            NotificationsProvider = notificationsProvider;
        }

        protected virtual void ReloadSettings()
        {
            // A new collection replaces Items instead of the old one being cleared. Each rebuild
            // therefore raises a property change for Items, and the fixed rows always come in this
            // order.
            Items = new ObservableCollection<CellElement>
            {
                MyInformationElement,
                MyContactsElement,
                ChangePasswordElement,
                ManageCardsElement,
            };

            // The referral row goes right after the cards row, ahead of the platform-specific row.
            if (Mvx.IoCProvider.Resolve<Configs.ProfileConfigurator>().Configuration.ReferralSystem.Enabled)
                Items.Add(ReferralProgramElement);

            // Выход из ЛП доступен только на платформе Android
            if (Settings.Environment.Platform == PlatformType.Android)
                Items.Add(ExitLoyaltyProgramElement);

            // Logout is appended last on every path. For example, on Android with referrals
            // enabled the list has seven rows and logout is the seventh; on another platform
            // without referrals it has five.
            Items.Add(LogoutElement);
        }

        /// <summary>
        /// Запускает сценарий выхода из аккаунта
        /// </summary>
        protected virtual async Task DoLogoutElement()
        {
            var result = await UserProvider.Logout();

            // When the logout result has no value, no navigation happens and the user stays on the
            // profile screen.
            if (result.HasResult)
                await NavigationService.ChangePresentation(new Core.Navigation.Hints.ToMainPresentationHint());
        }

        public override void ViewAppearing()
        {
            base.ViewAppearing();
            // Rebuilding on every appearance means that coming back from a sub-screen, such as
            // personal information, shows the updated username and current configuration without
            // any explicit refresh.
            ReloadSettings();
        }
    }
}
