/*
 * Phone-number confirmation screen built on the profile confirm-code base. Submitting validates
 * the code and posts it; a returned auth result stores a new OAuth token and commits ContactText
 * as the user's phone number. Cancelling or reporting a wrong contact posts a phone-change cancel,
 * and repeating posts a resend request before deferring to the base.
 */
using System.Threading.Tasks;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Navigation.Results;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.Core.Extensions;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Core.ViewModels.Elements.Questions;

namespace Caldavex.Module.Profile.ViewModels
{
    public class ProfilePhoneConfirmCodeViewModel : BaseProfileConfirmCodeViewModel, IProfilePhoneConfirmCodeViewModel
    {
        public ProfilePhoneConfirmCodeViewModel(IUserInformService userService, ICurrentUserContext userContext, IUserProvider userProvider)
        {
            UserProvider = userProvider;
            UserService = userService;
            UserContext = userContext;
        }

        protected IUserInformService UserService { get; }
        protected ICurrentUserContext UserContext { get; }
        protected IUserProvider UserProvider { get; }

        /// <summary>
        /// Cancel is routed to the wrong-contact command, so it also cancels the pending phone
        /// change and closes with WrongContact.
        /// </summary>
        public override IMvxCommand CancelCommand => WrongContactCommand;

        public override string Title => this["ProfilePhoneConfirmCodeViewModel.Title"];

        protected override Task DoWrongContactCommand()
        {
            return this.SendApiCommand(async context => 
            {
                await UserService.PostPhoneCancelChange(context);
                // Closing inside the API command means the view closes only after the cancel
                // request returns.
                await NavigationService.Close(this, ConfirmCodeResult.WrongContact);
            });
        }

        protected override async Task DoRepeatConfirmCodeCommand()
        {
            await this.SendApiCommand(async context =>
            {
                await UserService.PostPhoneConfirmCodeAgain(context);
            });
            // The base handling runs only after the resend wrapper has completed.
            await base.DoRepeatConfirmCodeCommand();
        }

        protected override Task DoSubmitCommand()
        {
            return this.SendApiCommand(async context =>
            {
                this.ValidateDataAndThrow<NotEmptyTextValidator>(ConfirmCode);
                var confirmResult = await UserService.PostPhoneConfirmCode(ConfirmCode, null, context);
                // The token and phone number update only when data came back. In either case the
                // view closes with Success once the post returns.
                if (confirmResult.ResultModel?.Data != null)
                {
                    var newToken = OAuthToken.FromAuthResult(confirmResult.ResultModel.Data);
                    await UserProvider.UpdateOAuthToken(newToken);
                    UserContext.Commit(user => user.PhoneNumber = ContactText);
                }
                await NavigationService.Close(this, ConfirmCodeResult.Success);
            });
        }
    }
}
