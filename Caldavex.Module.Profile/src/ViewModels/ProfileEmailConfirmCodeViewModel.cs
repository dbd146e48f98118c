/*
 * Drives the screen where a user confirms a changed email address, either by typing a code or by
 * reporting that an emailed link was followed. Every action runs inside SendApiCommand, which
 * supplies the request context passed to the user service calls. Both the submit and the link
 * paths read the backend email state and compare it with ContactText, lowercased and trimmed,
 * before storing ContactText as the user's email and closing with Success. Cancelling asks the
 * backend to drop the pending change and closes with WrongContact.
 */
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Navigation.Results;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;

namespace Caldavex.Module.Profile.ViewModels
{
    public class ProfileEmailConfirmCodeViewModel : BaseProfileConfirmCodeViewModel, IProfileEmailConfirmCodeViewModel
    {
        public ProfileEmailConfirmCodeViewModel(IUserInformService userService, ICurrentUserContext userContext)
        {
            UserService = userService;
            UserContext = userContext;
        }

        protected IUserInformService UserService { get; }
        protected ICurrentUserContext UserContext { get; }

        /// <summary>
        /// Cancelling goes through the wrong-contact path, so the backend change request is
        /// cancelled as well.
        /// </summary>
        public override IMvxCommand CancelCommand => WrongContactCommand;
        public IMvxCommand ConfirmedByLinkCommand => new MvxAsyncCommand(DoConfirmedByLinkCommand);

        public override string Title => this["ProfileEmailConfirmCodeViewModel.Title"];

        #region Implements
        protected override Task DoWrongContactCommand()
        {
            return this.SendApiCommand(async context =>
            {
                await UserService.PostEmailCancelChange(context);

                // The screen is closed only after the cancel request returns; if that call throws,
                // Close is not reached.
                await NavigationService.Close(this, ConfirmCodeResult.WrongContact);
            });
        }

        protected override async Task DoRepeatConfirmCodeCommand()
        {
            await this.SendApiCommand(async context =>
            {
                await UserService.PostEmailConfirmCodeAgain(context);
            });

            // The base behaviour runs only after the new code has been requested.
            await base.DoRepeatConfirmCodeCommand();
        }

        protected override Task DoSubmitCommand()
        {
            return this.SendApiCommand(async context =>
            {
                // An empty code stops the flow here, before any connectivity check or backend
                // call.
                this.ValidateDataAndThrow<NotEmptyTextValidator>(ConfirmCode);

                // With no network, the user gets an alert and nothing is sent or stored.
                if (Mvx.IoCProvider.Resolve<IConnectivity>().NetworkAccess == Xamarin.Essentials.NetworkAccess.None)
                {
                    UserDialogs.Alert(Localize.GetText("Errors.Internet.NoConnection"), Localize.GetText("Errors.Title"));
                    return;
                }

                var backendEmailInfoResult = await UserService.GetEmailInfo(context);
                var oldEmail = ContactText?.ToLower()?.Trim();
                var previousEmail = backendEmailInfoResult?.ResultModel?.Data?.CurrentEmail?.ToLower()?.Trim();
                var newEmail = backendEmailInfoResult?.ResultModel?.Data?.NewEmail?.Email?.ToLower()?.Trim();

                if (!(string.IsNullOrEmpty(newEmail) && previousEmail == oldEmail))
                    await UserService.PostEmailConfirmCode(ConfirmCode, context);

                // ContactText is stored as entered, not in the lowercased and trimmed form used in
                // the comparisons.
                UserContext.Commit(user => user.Email = ContactText);

                await NavigationService.Close(this, ConfirmCodeResult.Success);
            });
        }

        /// <summary>
        /// команда для перехода пользователя из уведомления на внешнем ресурсе
        /// </summary>
        protected Task DoConfirmedByLinkCommand()
        {
            return this.SendApiCommand(async context =>
            {
                // As in submit, there is no backend call when the device is offline.
                if (Mvx.IoCProvider.Resolve<IConnectivity>().NetworkAccess == Xamarin.Essentials.NetworkAccess.None)
                {
                    UserDialogs.Alert(Localize.GetText("Errors.Internet.NoConnection"), Localize.GetText("Errors.Title"));
                    return;
                }

                var backendEmailInfoResult = await UserService.GetEmailInfo(context);
                var oldEmail = ContactText?.ToLower()?.Trim();
                var previousEmail = backendEmailInfoResult?.ResultModel?.Data?.CurrentEmail?.ToLower()?.Trim();
                var newEmail = backendEmailInfoResult?.ResultModel?.Data?.NewEmail?.Email?.ToLower()?.Trim();

                // A pending new address means the change has not finished. If it matches
                // ContactText, the NotConfirmed alert is shown; any other address shows the
                // Unknown alert. In both cases the screen stays open.
                if (!string.IsNullOrEmpty(newEmail))
                {
                    if (newEmail == oldEmail)
                        UserDialogs.Alert(Localize.GetText("ProfileEmailConfirmCodeViewModel.Alerts.NotConfirmed"), Localize.GetText("Errors.Title"));
                    else
                        UserDialogs.Alert(Localize.GetText("ProfileEmailConfirmCodeViewModel.Alerts.Unknown"), Localize.GetText("Errors.Title"));

                    return;
                }

                // With nothing pending, the change counts as done only if the backend's current
                // address equals ContactText. Otherwise the ProcessNotStarted alert is shown and
                // nothing is stored.
                if (previousEmail == oldEmail)
                {
                    UserContext.Commit(user => user.Email = ContactText);

                    await NavigationService.Close(this, ConfirmCodeResult.Success);
                }
                else
                    UserDialogs.Alert(Localize.GetText("ProfileEmailConfirmCodeViewModel.Alerts.ProcessNotStarted"), Localize.GetText("Errors.Title"));
            });            
        }
        #endregion Implements
    }
}
