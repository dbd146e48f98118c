/*
 * Confirmation-code screen for attaching a card. It fills in the base screen's actions with
 * cards-service calls, each run through SendApiCommand with its context. Submitting confirms the
 * code, refreshes the user's card info and closes with Success. Resending asks for a new code and
 * then restarts the timer. Cancelling is routed through the wrong-contact action, which cancels
 * the attach and closes with WrongContact.
 */
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Navigation.Results;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Validators;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels
{
    public class ProfileAttachCardConfirmCodeViewModel : BaseProfileConfirmCodeViewModel
    {
        public ProfileAttachCardConfirmCodeViewModel(
            IGatewayCardsService cardsService,
            IUserProvider userProvider)
        {
            CardsService = cardsService;
            UserProvider = userProvider;
        }

        protected IGatewayCardsService CardsService { get; }
        protected IUserProvider UserProvider { get; }

        public override string Title => this[nameof(ProfileAttachCardConfirmCodeViewModel) + ".Title"];

        /// <summary>
        /// Cancel here reuses the wrong-contact path, so the pending attach is cancelled on the
        /// server and the result is WrongContact, not the base Cancel.
        /// </summary>
        public override IMvxCommand CancelCommand => WrongContactCommand;

        protected override Task DoWrongContactCommand()
        {
            return this.SendApiCommand(async context =>
            {
                await CardsService.AttachCardCancel(context);
                await NavigationService.Close(this, ConfirmCodeResult.WrongContact);
            });
        }

        protected override async Task DoRepeatConfirmCodeCommand()
        {
            // A new code is requested first. The base call then restarts the countdown after the
            // request returns.
            await this.SendApiCommand(async context => { await CardsService.AttachCardSendConfirmCode(context); });
            await base.DoRepeatConfirmCodeCommand();
        }

        protected override Task DoSubmitCommand()
        {
            return this.SendApiCommand(async context =>
            {
                // An empty code is rejected by the validator before any confirm call is sent.
                this.ValidateDataAndThrow<NotEmptyTextValidator>(ConfirmCode);
                await CardsService.AttachCardConfirm(ConfirmCode, context);

                // Card info is refreshed before closing, so the screen that receives Success
                // already sees the attached card.
                await UserProvider.UpdateCardsInfo(false);

                await NavigationService.Close(this, ConfirmCodeResult.Success);
            });
        }
    }
}
