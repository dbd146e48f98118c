/*
 * Builds the profile contacts screen as a list of cell sections and keeps it in step with the
 * server. ReloadContacts is the hub: it runs each time the view appears and after every successful
 * change, and assigns Items either a flat phone/email list or nested sections. Those sections hold
 * contact cells, linked social providers and per-channel notification switches. Contact cells open
 * edit or confirm-code screens. Social cells link or unlink an OAuth provider. Switch toggles
 * write into the shared Subscriptions list, send it to the server, and flip the switch back when
 * the update fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Navigation.Results;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Core.ViewModels.Screens.Social;
using Caldavex.Module.Profile.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Microsoft.Extensions.Logging;

namespace Caldavex.Module.Profile.ViewModels
{
    /// <summary>
    /// Cell commands are built per cell while sections are created, so each command captures the
    /// provider, model or switch it acts on.
    /// </summary>
    public class ProfileContactsViewModel : BaseProfileViewModel, IProfileContactsViewModel
    {
        #region Private fields

        /// <summary>
        /// First entry of the loaded subscriptions; it alone decides which notification rows appear
        /// and their starting switch states.
        /// </summary>
        private SubscriptionViewModel _subscriptionModel;
        /// <summary>
        /// Backing field for Items; it holds either a flat cell collection or a collection of
        /// sections.
        /// </summary>
        private IList items;

        #endregion

        #region Protected Properties

        protected ISubscriptionsService SubscriptionsService { get; }
        protected IUserInformService UserService { get; }

        /// <summary>
        /// Full subscription list from the last GetSubscriptionSection call; toggles change it in
        /// place and the whole list is sent on update.
        /// </summary>
        private List<SubscriptionViewModel> Subscriptions { get; set; }
        protected IOAuthService OAuthService { get; }

        #endregion

        #region Commands

        /// <summary>
        /// Builds the command for an unlinked provider; the provider type is captured so each
        /// social cell links its own provider.
        /// </summary>
        protected IMvxCommand CreateSocialLoginCommand(OAuthProviderType providerType)
        {
            return new MvxAsyncCommand(() => { return DoCreateSocialLoginCommand(providerType); });
        }
        
        protected IMvxCommand DeleteSocialItemCommand(OAuthProviderType providerType)
        {
            return new MvxAsyncCommand(() => { return DoDeleteSocialItemCommand(providerType); });
        }
        
        /// <summary>
        /// Pairs the state model with its switch cell so the handler can read the new switch value
        /// and revert it on failure.
        /// </summary>
        protected IMvxCommand SubscriptionCommand(SubscriptionNotificationStateModel cellElement,
            SwitchCellElement cell)
        {
            return new MvxAsyncCommand(() => { return DoSubscriptionCommand(cellElement, cell); });
        }

        /// <summary>
        /// A new command is created on each read; it runs the tapped cell's own command with a null
        /// parameter, only when that command allows it.
        /// </summary>
        public IMvxCommand SelectedItemCommand => new MvxCommand<CellElement>(item =>
        {
            if (item.Command != null)
            {
                if (item.Command.CanExecute(null))
                    item.Command.Execute(null);
            }
        });

        /// <summary>
        /// Command for the single "connect subscriptions" switch shown when the user has no
        /// subscription rows.
        /// </summary>
        protected IMvxCommand SubscriptionConfirmCommand(SwitchCellElement cell)
        {
            return new MvxAsyncCommand(() => { return DoSubscriptionConfirmCommand(cell); });
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Rebuilt on every read, so each reload reflects the current email: an empty email gives
        /// an "Add" left-aligned cell, a set one gives a "Change" detail cell showing the address.
        /// </summary>
        protected virtual CellElement EmailElement => new CellElement
        {
            Text = string.IsNullOrEmpty(CurrentUser?.Email)
                ? this["ProfileContactsViewModel.CellElements.Email.Add"]
                : this["ProfileContactsViewModel.CellElements.Email.Change"],
            DetailText = CurrentUser?.Email,
            Type = string.IsNullOrEmpty(CurrentUser?.Email) ? CellElementType.Left : CellElementType.Detail,
            ImageModel = "ic_email",
            Command = new MvxAsyncCommand(DoEmailElementCommand)
        };

        /// <summary>
        /// Same pattern as EmailElement but driven by the current phone number.
        /// </summary>
        protected virtual CellElement PhoneElement => new CellElement
        {
            Text = string.IsNullOrEmpty(CurrentUser?.PhoneNumber)
                ? this["ProfileContactsViewModel.CellElements.Phone.Add"]
                : this["ProfileContactsViewModel.CellElements.Phone.Change"],
            DetailText = CurrentUser?.PhoneNumber,
            Type = string.IsNullOrEmpty(CurrentUser?.PhoneNumber) ? CellElementType.Left : CellElementType.Detail,
            ImageModel = "ic_action_phone",
            Command = new MvxAsyncCommand(DoPhoneElementCommand)
        };

        public override string Title => this["ProfileContactsViewModel.Title"];

        /// <summary>
        /// The setter raises property change through SetProperty, so replacing the whole list
        /// refreshes the bound view.
        /// </summary>
        public IList Items
        {
            get => items;
            private set => SetProperty(ref items, value);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The user context goes to the base class, which exposes CurrentUser and UserContext to
        /// the methods here.
        /// </summary>
        public ProfileContactsViewModel(IOAuthService oathService, ICurrentUserContext userContext,
            IUserInformService userService, ISubscriptionsService subscriptionsService) : base(userContext)
        {
            OAuthService = oathService;
            UserService = userService;
            SubscriptionsService = subscriptionsService;
        }

        #endregion

        #region Command methods

        /// <summary>
        /// Applies a switch toggle to the local models, posts all subscriptions and, on a
        /// non-success result or an exception, flips the switch back and reapplies the models so
        /// view and list agree again.
        /// </summary>
        private async Task DoSubscriptionCommand(SubscriptionNotificationStateModel cellElement, SwitchCellElement cell)
        {
            try
            {
                ShowLoading();
                // By the time this runs, the bound switch already holds its new value, so the
                // models are updated from cell.IsCheckedSwitch.
                ModelForRequest(cellElement, cell);
                var result = await SubscriptionsService.UpdateUserSubscriptions(Subscriptions);
                // A null Result counts as failure here, because its State then is not Success.
                if (result.ResultModel.Result?.State != ResultState.Success)
                {
                    cell.IsCheckedSwitch = !cell.IsCheckedSwitch;
                    ModelForRequest(cellElement, cell);
                    Alert(result.ResultModel.Result?.Message);
                }
            }
            catch (Exception exception)
            {
                // The revert is repeated here because an exception can come from the update call
                // itself after the models were already changed.
                cell.IsCheckedSwitch = !cell.IsCheckedSwitch;
                ModelForRequest(cellElement, cell);
                Alert(exception.Message);
            }
            finally
            {
                HideLoading();
            }
        }

        /// <summary>
        /// Asks the server to enable subscriptions and reloads on success so the real channel
        /// switches replace the connect switch.
        /// </summary>
        private async Task DoSubscriptionConfirmCommand(SwitchCellElement cell)
        {
            try
            {
                ShowLoading();
                var result = await UserService.PostSubscriptionsConfirm();
                // A non-success result leaves the switch as toggled and shows nothing; only an
                // exception reverts it and alerts.
                if (result.ResultModel.Result?.State == ResultState.Success)
                {
                    await ReloadContacts();
                }
            }
            catch (Exception exception)
            {
                cell.IsCheckedSwitch = !cell.IsCheckedSwitch;
                Alert(exception.Message);
            }
            finally
            {
                HideLoading();
            }
        }

        /// <summary>
        /// Finds the channel by comparing the cell's text with the same localized strings used to
        /// create the rows, so both places must use the same keys.
        /// </summary>
        private void ModelForRequest(SubscriptionNotificationStateModel element, SwitchCellElement cell)
        {
            element.Selected = cell.IsCheckedSwitch;
            // Text that matches no channel updates only the passed element and leaves the shared
            // list as is.
            if (cell.Text == this["ProfileContactsViewModel.Sections.Subscriptions.SMS"])
            {
                SetSmsNotification(cell.IsCheckedSwitch);
            }
            else if (cell.Text == this["ProfileContactsViewModel.Sections.Subscriptions.Email"])
            {
                SetEmailNotification(cell.IsCheckedSwitch);
            }
            else if (cell.Text == this["ProfileContactsViewModel.Sections.Subscriptions.Push"])
            {
                SetPushNotification(cell.IsCheckedSwitch);
            }
            else if (cell.Text == this["ProfileContactsViewModel.Sections.Subscriptions.Viber"])
            {
                SetViberNotification(cell.IsCheckedSwitch);
            }
            else if (cell.Text == this["ProfileContactsViewModel.Sections.Subscriptions.SocialNetworks"])
            {
                SetSocialNetworksNotification(cell.IsCheckedSwitch);
            }
        }

        /// <summary>
        /// Sets the SMS channel on every subscription, not just the first, skipping read-only ones;
        /// a null ReadOnly also fails the false check and is skipped.
        /// </summary>
        private void SetSmsNotification(bool isCheckedSwitch)
        {
            foreach (var item in Subscriptions)
            {
                // Comparing the nullable flag with false means only an explicit false counts as
                // editable.
                if (item.SmsNotification.ReadOnly == false)
                {
                    item.SmsNotification.Selected = isCheckedSwitch;
                }
            }
        }
        private void SetEmailNotification(bool isCheckedSwitch)
        {
            foreach (var item in Subscriptions)
            {
                if (item.EmailNotification.ReadOnly == false)
                {
                    item.EmailNotification.Selected = isCheckedSwitch;
                }
            }
        }

        private void SetPushNotification(bool isCheckedSwitch)
        {
            foreach (var item in Subscriptions)
            {
                if (item.PushNotification.ReadOnly == false)
                {
                    item.PushNotification.Selected = isCheckedSwitch;
                }
            }
        }
        private void SetViberNotification(bool isCheckedSwitch)
        {
            foreach (var item in Subscriptions)
            {
                if (item.ViberNotification.ReadOnly == false)
                {
                    item.ViberNotification.Selected = isCheckedSwitch;
                }
            }
        }
        private void SetSocialNetworksNotification(bool isCheckedSwitch)
        {
            foreach (var item in Subscriptions)
            {
                if (item.SocialNetworksNotification.ReadOnly == false)
                {
                    item.SocialNetworksNotification.Selected = isCheckedSwitch;
                }
            }
        }

        /// <summary>
        /// Looks up the email state first: a pending new email leads to the confirm-code screen,
        /// otherwise to the email edit screen.
        /// </summary>
        private Task DoEmailElementCommand()
        {
            return this.SendApiCommand(async context =>
                {
                    ShowLoading();

                    var result = await UserService.GetEmailInfo(context);
                    
                    // A non-empty NewEmail means a change is waiting for a code, so the user
                    // confirms it rather than entering a new address.
                    if (result.HasResult && !string.IsNullOrEmpty(result.ResultModel.Data.NewEmail?.Email))
                    {
                        // The code length is passed as a string, for example a length of 6 becomes
                        // "6".
                        var navParams = new ConfirmCodeNavParams
                        {
                            Contact = result.ResultModel.Data.NewEmail.Email,
                            CodeLength = result.ResultModel.Data.ConfirmCodeLength.ToString()
                        };
                        
                        // The loader is hidden before navigating because the awaited navigation
                        // returns only when the confirm screen closes with its result.
                        HideLoading();
                        
                        // Contacts reload only on a Success result, so the new address appears
                        // only once confirmed.
                        var actionResult = await NavigationService.Navigate<ProfileEmailConfirmCodeViewModel, ConfirmCodeNavParams, ConfirmCodeResult>(navParams);
                        if (actionResult.State == ConfirmCodeResult.ResultState.Success)
                        {
                            await ReloadContacts();
                        }
                    }
                    else
                    {
                        HideLoading();
                        
                        await NavigationService.Navigate<ProfileEmailViewModel>();
                    }
                }
            );
        }

        /// <summary>
        /// Phone counterpart of DoEmailElementCommand, keyed on a pending NewPhoneNumber.
        /// </summary>
        private Task DoPhoneElementCommand()
        {
            return this.SendApiCommand(async context =>
                {
                    ShowLoading();

                    var result = await UserService.GetPhoneInfo(context);
                    
                    if (result.HasResult && !string.IsNullOrEmpty(result.ResultModel.Data.NewPhoneNumber?.PhoneNumber))
                    {
                        var navParams = new ConfirmCodeNavParams
                        {
                            Contact = result.ResultModel.Data.NewPhoneNumber.PhoneNumber,
                            CodeLength = result.ResultModel.Data.ConfirmCodeLength.ToString()
                        };
                        
                        HideLoading();
                        
                        var actionResult = await NavigationService.Navigate<ProfilePhoneConfirmCodeViewModel, ConfirmCodeNavParams, ConfirmCodeResult>(navParams);
                        if (actionResult.State == ConfirmCodeResult.ResultState.Success)
                        {
                            await ReloadContacts();
                        }
                    }
                    else
                    {
                        HideLoading();
                        
                        await NavigationService.Navigate<ProfilePhoneViewModel>();
                    }
                }
            );
        }

        /// <summary>
        /// Gets an OAuth token for the provider and stores it on the user; nothing happens if no
        /// navigation service can be resolved.
        /// </summary>
        protected virtual async Task DoCreateSocialLoginCommand(OAuthProviderType providerType)
        {
            if (Mvx.IoCProvider.TryResolve(out IMvxNavigationService service))
            {
                // Apple goes through the platform auth helper directly; every other provider goes
                // through the in-app social screen.
                if (providerType == OAuthProviderType.Apple)
                {
                    var oauthToken = await Mvx.IoCProvider.Resolve<IPlatformAuthHelper>().Auth(OAuthActionType.Set);
                    await SetSocial(oauthToken);
                }
                else
                {
                    // Awaits the social screen's result, so SetSocial gets the token it returns
                    // when closed.
                    var oauthToken = await service.Navigate<SocialViewModel, SocialNavigationParams, OAuthToken>(
                        new SocialNavigationParams
                        {
                            ActionType = OAuthActionType.Set,
                            ProviderType = providerType
                        });
                    await SetSocial(oauthToken);
                }
            }
        }

        /// <summary>
        /// After the user confirms, removes the provider on the server, drops it from the local
        /// user and reloads; logs out if the removed provider is the one the session was signed in
        /// with.
        /// </summary>
        protected virtual async Task DoDeleteSocialItemCommand(OAuthProviderType providerType)
        {
            var result = await UserDialogs.ConfirmAsync(this["ProfileContactsViewModel.Alerts.DeleteSocial.Text"],
                this["ProfileContactsViewModel.Alerts.DeleteSocial.Title"]);

            // A cancelled dialog returns before any server call.
            if (!result)
                return;
            
            await this.SendApiCommand(async context =>
            {
                await OAuthService.RemoveProviderType(providerType, context);
                
                // Commit returns a flag; contacts reload only when it is true.
                var result2 = UserContext.Commit(user => user.RemoveSocial(providerType));

                if (result2) 
                    await ReloadContacts();
                
                // Removing the provider used for the current login leaves no valid session, so the
                // user is logged out and sent to the main presentation.
                if (UserContext.CurrentUser.OAuthToken.ProviderType == providerType && 
                    Mvx.IoCProvider.TryResolve(out IUserProvider userProvider))
                {
                    await userProvider.Logout();
                    await NavigationService.ChangePresentation(new ToMainPresentationHint());
                }
            }, null, showLoading: true, 3);
        }

        /// <summary>
        /// Commits the token onto the current user and reloads only when the commit reports
        /// success.
        /// </summary>
        protected virtual async Task SetSocial(OAuthToken oauthToken)
        {
            var result2 = UserContext.Commit(currentUser => currentUser.SetSocial(oauthToken));
            
            if (result2)
            {
                await ReloadContacts();
            }
        }

        /// <summary>
        /// Phone comes before email; the title is set only when the collection is used as a section
        /// inside the grouped list.
        /// </summary>
        protected virtual ExtendedObservableCollection<CellElement> CreateObservableCollection(bool isNeedTitle = false)
        {
            var contacts = new ExtendedObservableCollection<CellElement>
            {
                PhoneElement,
                EmailElement,
            };

            if (isNeedTitle)
            {
                contacts.Title = this["ProfileContactsViewModel.Sections.Contacts"];
            }

            return contacts;
        }

        /// <summary>
        /// Rebuilds Items from scratch: a titled contacts section, the social section if it has
        /// cells, then either the subscription switches or a single connect switch.
        /// </summary>
        protected async Task ReloadContacts()
        {
            // When the server turns social input off, only the flat phone/email list is shown and
            // no social or subscription requests are made.
            if (Settings.Environment.ServerSettings?.ForceDisableInputSocial == true)
            {
                Items = CreateObservableCollection();
                
                return;
            }
			
            // The two section loaders catch and log their own exceptions, so HideLoading at the
            // end is still reached when they fail.
            ShowLoading();

            var contacts = new ExtendedObservableCollection<ExtendedObservableCollection<CellElement>>();

            var contactsSection = CreateObservableCollection(isNeedTitle: true);
            
            contacts.Add(contactsSection);

            var socialSection = await GetSocialSection();
            // A null or empty social section is left out rather than shown as an empty titled
            // group.
            if (socialSection?.Count > 0)
            {
                contacts.Add(socialSection);
            }

            var subscriptionSection = await GetSubscriptionSection();

            // No subscription rows, whether from an empty, all read-only or failed load, falls
            // back to the connect switch section.
            if (subscriptionSection?.Count > 0)
            {
                contacts.Add(subscriptionSection);
            }
            else
            {
                // Uses the same title key as the subscription section so the group reads the same
                // in either case.
                var notificationSection = new ExtendedObservableCollection<CellElement>
                {
                    Title = this["ProfileContactsViewModel.Sections.Notification.Title"]
                };

                var cell = new SwitchCellElement
                {
                    Text = this["ProfileContactsViewModel.Sections.Subscriptions.ConnectSubscriptions"],
                    IsEnabled = true,
                    IsCheckedSwitch = false,
                    ImageModel = "ic_subscriptions",
                    Type = CellElementType.Switch
                };

                // Assigned after construction because the command must capture the cell it
                // toggles.
                cell.CommandSwitch = SubscriptionConfirmCommand(cell);

                notificationSection.Add(cell);
                contacts.Add(notificationSection);
            }

            // A grouped list holding only the contacts section is replaced by the flat, untitled
            // list.
            if (contacts.Count == 1)
            {
                Items = CreateObservableCollection();
            }
            else
            {
                Items = contacts;
            }

            HideLoading();
        }

        /// <summary>
        /// Builds one cell per provider the server reports, marking each as linked or not; errors
        /// are logged and the section built so far is returned, or null if none was built.
        /// </summary>
        protected async Task<ExtendedObservableCollection<CellElement>> GetSocialSection()
        {
            ExtendedObservableCollection<CellElement> socialSection = null;
            try
            {
                // A null response or data leaves the section null, which ReloadContacts treats as
                // no section.
                var result = (await OAuthService.ActualProviderTypes())?.ResultModel?.Data;

                if (result != null)
                {
                    socialSection = new ExtendedObservableCollection<CellElement>()
                    {
                        Title = this["ProfileContactsViewModel.Sections.Social"]
                    };

                    var users = CurrentUser?.SocialUsers;
                    foreach (var item in result)
                    {
                        // Facebook is never listed; Apple is listed except on Android and on iOS
                        // below 13, for example system version "13.4" gives major 13 > 12 and is
                        // shown, "12.5" is hidden.
                        if (item.ProviderType != OAuthProviderType.Facebook &&
                            (item.ProviderType != OAuthProviderType.Apple ||
                             Settings.Environment.Platform != PlatformType.Android &&
                             (Settings.Environment.Platform != PlatformType.iOS ||
                              new Version(Settings.Environment.DeviceInfoSettings.SystemVersion).Major > 12)))
                        {
                            // A provider counts as linked when the user's social accounts have one
                            // of the same type; a null list counts as unlinked.
                            var isContains =
                                users?.FirstOrDefault(x => x.ProviderType == item.ProviderType) != null;

                            // Linked providers get the delete command and unlinked ones the login
                            // command, so tapping a cell toggles its link state.
                            socialSection.Add(
                                new OAuthCellElement
                                {
                                    ProviderType = item.ProviderType.Value,
                                    IsChecked = isContains,
                                    Command = !isContains
                                        ? CreateSocialLoginCommand(item.ProviderType.Value)
                                        : DeleteSocialItemCommand(item.ProviderType.Value)
                                });
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log(Microsoft.Extensions.Logging.LogLevel.Error, $"GetSocialSection: {e.Message}");
            }

            return socialSection;
        }

        /// <summary>
        /// Loads the user's subscriptions into Subscriptions and builds switch rows from the first
        /// entry; errors are logged and the section built so far, or null, is returned.
        /// </summary>
        protected async Task<ExtendedObservableCollection<CellElement>> GetSubscriptionSection()
        {
            ExtendedObservableCollection<CellElement> subscriptionSection = null;

            try
            {
                var result = (await SubscriptionsService.GetUserSubscriptions())?.ResultModel?.Data;
                Subscriptions = new List<SubscriptionViewModel>(result);

                if (result != null)
                {
                    // An empty list gives a null _subscriptionModel and a null section, which
                    // leads to the connect switch.
                    _subscriptionModel = result.FirstOrDefault();

                    if (_subscriptionModel != null)
                    {
                        subscriptionSection = new ExtendedObservableCollection<CellElement>
                        {
                            Title =
                                this["ProfileContactsViewModel.Sections.Notification.Title"]
                        };

                        // Each channel adds a row only when present and editable, so the section
                        // can end up titled but with zero cells.
                        TryAddSubscription(ref subscriptionSection, _subscriptionModel.SmsNotification,
                            this["ProfileContactsViewModel.Sections.Subscriptions.SMS"], "ic_sms");


                        TryAddSubscription(ref subscriptionSection, _subscriptionModel.EmailNotification,
                            this["ProfileContactsViewModel.Sections.Subscriptions.Email"], "ic_email");


                        TryAddSubscription(
                            ref subscriptionSection,
                            _subscriptionModel.PushNotification,
                            this["ProfileContactsViewModel.Sections.Subscriptions.Push"], "ic_push");

                        TryAddSubscription(
                            ref subscriptionSection,
                            _subscriptionModel.ViberNotification,
                            this["ProfileContactsViewModel.Sections.Subscriptions.Viber"], "ic_viber");
                            
                        TryAddSubscription(
                            ref subscriptionSection,
                            _subscriptionModel.SocialNetworksNotification,
                            this["ProfileContactsViewModel.Sections.Subscriptions.SocialNetworks"], "ic_social_networks");
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log(Microsoft.Extensions.Logging.LogLevel.Error, $"GetSubscriptionSection: {e.Message}");
            }

            return subscriptionSection;
        }

        /// <summary>
        /// Adds a switch row for one channel when its model exists and is not read-only, returning
        /// whether a row was added.
        /// </summary>
        private bool TryAddSubscription(ref ExtendedObservableCollection<CellElement> subscriptionSection,
            SubscriptionNotificationStateModel element, string text, string imageName)
        {
            // Only models with ReadOnly explicitly false pass, so within this block IsEnabled is
            // true and the switch always receives a command.
            if (element is not null && element.ReadOnly.Value == false)
            {
                var cell = new SwitchCellElement
                {
                    Text = text,
                    IsEnabled = !element.ReadOnly.Value,
                    IsCheckedSwitch = element.Selected.Value,
                    ImageModel = imageName,
                    Type = CellElementType.Switch
                };
                
                cell.CommandSwitch = element.ReadOnly.Value ? null : SubscriptionCommand(element, cell);

                subscriptionSection.Add(cell);

                return true;
            }

            return false;
        }

        #endregion

        #region LifycycleEvents

        /// <summary>
        /// Reloads on every appearance so changes made on the email, phone or confirm screens show
        /// when the user comes back.
        /// </summary>
        public override async void ViewAppearing()
        {
            base.ViewAppearing();
            await ReloadContacts();
        }

        #endregion
    }
}
