/*
 * Extends the promo step with a loyalty card number. A number saved locally is restored when the
 * view appears, and the field is then locked against edits. Before submit, the base referrer step
 * runs first and then the card is attached through the gateway cards service. Attaching is skipped
 * when the user already owns a non-virtual card in the "Standard" category. After a successful
 * attach, a flag stops it from repeating in this instance.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Core.LocalStorage;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Module.SignUp.Providers.Interfaces;
using Caldavex.Module.SignUp.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;
using FluentValidation;

namespace Caldavex.Module.SignUp.ViewModels
{
    public class SignUpPromoCardViewModel : SignUpPromoViewModel, ISignUpPromoCardViewModel
    {
        /// <summary>
        /// Local storage key under which the number is saved after a successful attach and read
        /// back in ViewAppeared.
        /// </summary>
        public const string CardNumberKey = "cardnumber_key";

        private readonly ILocalStorage localStorage;

        private string cardNumber;
        /// <summary>
        /// Set only after a successful attach, so later submits in this instance skip the whole
        /// card step.
        /// </summary>
        private bool isCompletedAction;
        private bool allowEditingCardNumber = true;

        public SignUpPromoCardViewModel(
            ISignUpProvider signUpProvider,
            IPhoneSettingsService phoneSettingsService,
            IPhoneSettingsHelper phoneSettingsHelper,
            IBarCodeScannerHelper barCodeScannerHelper,
            ILocalStorage localStorage) : base(signUpProvider, phoneSettingsService, phoneSettingsHelper, barCodeScannerHelper)
        {
            CardsService = signUpProvider.CardsService;
            this.localStorage = localStorage;
        }

        protected IGatewayCardsService CardsService { get; }

        public string CardNumber
        {
            get => cardNumber;
            set => SetProperty(ref cardNumber, value);
        }

        public bool AllowEditingCardNumber
        {
            get => allowEditingCardNumber;
            set => SetProperty(ref allowEditingCardNumber, value);
        }

        public IMvxCommand AssignCardHelpCommand => new MvxCommand(DoAssignCardHelpCommand);

        public override void ViewAppeared()
        {
            base.ViewAppeared();

            // When nothing has been saved, this yields null, which leaves the field editable
            // below.
            CardNumber = localStorage.GetValueOrDefault(CardNumberKey, null);

            // если карта была считана/введена, запрещаем редактирование
            AllowEditingCardNumber = String.IsNullOrEmpty(CardNumber);
        }

        protected virtual void DoAssignCardHelpCommand()
        {
            UserDialogs.Alert(this["SignUpPromoCardViewModel.AssignCardHelp.Message"], this["SignUpPromoCardViewModel.AssignCardHelp.Title"]);
        }

        protected override async Task ActionBeforeSubmit(ApiMethodContext context)
        {
            await base.ActionBeforeSubmit(context);

            if (isCompletedAction) return;
            if (string.IsNullOrEmpty(CardNumber)) return;

            var cards = await CardsService.GetCards(context);
            // Cards whose runtime type is exactly VirtualCardInfo are ignored, and a card with a
            // null category does not count. Returning here does not set isCompletedAction, so the
            // check runs again on the next submit.
            if (cards.ResultModel.Data.Any(card => card.GetType() != typeof(VirtualCardInfo) && card.CardCategory?.LogicalName == "Standard"))
                return;

            var result = await CardsService.SetCard(CardNumber, context);
            // The server message is raised as a ValidationException, which aborts the submit
            // before the number is saved or the flag is set.
            if (result.HasErrors)
                throw new ValidationException(result.MessageError);

            // The number is saved only after success, so the next ViewAppeared finds it and locks
            // the field.
            localStorage.AddOrUpdateValue(CardNumberKey, CardNumber);

            UserDialogs.Toast(Localize.GetText("SignUpPromoCardViewModel.Alerts.CardAttached.Success"));

            isCompletedAction = true;
        }
    }
}
