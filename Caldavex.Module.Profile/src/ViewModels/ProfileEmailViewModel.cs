/*
 * Lets the user add or change the profile email. The entered text is validated and posted to
 * request a confirmation code. The confirm-code screen then opens with that contact and the
 * expected code length, and this screen closes once confirmation succeeds. Both steps run through
 * SendApiCommand, and the second runs only if the first returned without errors.
 */
using System;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Navigation.Results;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels
{
    public class ProfileEmailViewModel : BaseViewModel, 
        IProfileEmailViewModel
    {
        private string contactText = string.Empty;

        public ProfileEmailViewModel(
            IUserInformService userInformService,
            ICurrentUserContext userContext)
        {
            UserInformService = userInformService;
            UserContext = userContext;
        }

        protected IUserInformService UserInformService { get; }
        protected ICurrentUserContext UserContext { get; }

        /// <summary>
        /// Uses the change wording when the current user already has a non-empty email, otherwise
        /// the add wording.
        /// </summary>
        public override string Title
        {
            get => 
                !string.IsNullOrEmpty(UserContext.CurrentUser.Email) ?
                    this["ProfileEmailViewModel.Titles.Change"] :
                    this["ProfileEmailViewModel.Titles.Add"];
        }

        public string ContactText
        {
            get => contactText;
            set => SetProperty(ref contactText, value);
        }

        public IMvxCommand GetCodeCommand => 
            new MvxAsyncCommand(DoGetCodeCommand);

        /// <summary>
        /// Validation runs inside the first API lambda, so a failed check throws inside that call
        /// before any request is sent.
        /// </summary>
        protected virtual async Task DoGetCodeCommand() 
        {
            var apiResult = await this.SendApiCommand(async context =>
            {
                DataValidationBeforeSubmit();

                var result = await UserInformService.PostEmail(ContactText, context);

                // On a business error the pending email change is cancelled and the post is
                // retried once; the retry's result then goes through the same checks below as the
                // first.
                if (result.HasErrors && result.IsBusinessError)
                {
                    await UserInformService.PostEmailCancelChange(context);
                    result = await UserInformService.PostEmail(ContactText, context);
                }

                if (result.HasResult)
                    return result;

                // A response without a result, including a retry that still failed, is turned into
                // an exception instead of being returned.
                throw result.ToException();
            }, null, null, true, 0, true);

            // Stops on a null or failed result, so the confirm screen opens only after a code was
            // requested successfully.
            if (apiResult == null || apiResult.HasErrors) return;

            await this.SendApiCommand(async context =>
            {
                // Null when ResultModel or Data is null, in which case the confirm screen receives
                // no code length.
                var codeLength = apiResult.ResultModel?.Data?.CodeLength.ToString();

                var confirmCodeResult = await NavigationService.Navigate<ProfileEmailConfirmCodeViewModel, ConfirmCodeNavParams, ConfirmCodeResult>(
                    new ConfirmCodeNavParams() { Contact = ContactText, CodeLength = codeLength });

                // Only a Success state closes this screen; any other state or a null result leaves
                // the user here.
                if (confirmCodeResult?.State == ConfirmCodeResult.ResultState.Success)
                    await NavigationService.Close(this);
            }, null, false, 3);
        }

        protected virtual void DataValidationBeforeSubmit()
        {
            this.ValidateDataAndThrow<NotEmptyTextValidator>(ContactText);
        }
    }
}
