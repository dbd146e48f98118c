/*
 * Runs the sign-up questionnaire. After it succeeds, a virtual card may be emitted, then the next
 * registration step is shown. A user name stored locally under "CardUsername" decides whether the
 * card is emitted, and that value is cleared afterwards. Cancel asks for confirmation, ends
 * registration and leaves the flow according to the platform. The questionnaire configuration
 * decides whether only required questions are asked.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Caldavex.Core;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Messages;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Elements.Questions;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.SignUp.Configs;
using Caldavex.Module.SignUp.Providers.Interfaces;
using Caldavex.Module.SignUp.ViewModels.Interfaces;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using Acr.UserDialogs;
using Caldavex.PublicApi.SDK;
using Caldavex.Core.LocalStorage;

namespace Caldavex.Module.SignUp.ViewModels
{
    public class SignUpQuestionaryViewModel : BaseQuestionaryViewModel, ISignUpQuestionaryViewModel
    {
        private readonly ILocalStorage _localStorage;

        /// <summary>
        /// Confirming cancels registration before the presentation changes. Android finishes the
        /// task, and other platforms return to the back stack.
        /// </summary>
        public override IMvxCommand CancelCommand => new MvxAsyncCommand(async () =>
        {
            var confirmConfig = new ConfirmConfig
            {
                Title = Localize.GetText("SignUp.Cancel.Title"),
                Message = Localize.GetText("SignUp.Cancel.Message"),
                CancelText = Localize.GetText("Dialogs.Buttons.Cancel")
            };
            if (await UserDialogs.ConfirmAsync(confirmConfig))
            {
                await SignUpProvider.CancelRegistration(false);
                if (AppSettings.Current.Environment.Platform == PlatformType.Android)
                    await NavigationService.ChangePresentation(new FinishTaskPresentationHint());
                else await NavigationService.ChangePresentation(new ToBackStackPresentationHint());
            }
        });

        protected SignUpQuestionaryViewModelConfig Configuration { get; }
        /// <summary>
        /// With no configurator section, the value defaults to true, so only required questions are
        /// asked.
        /// </summary>
        protected override bool OnlyRequired => Configuration?.OnlyRequired ?? true;
        protected ISignUpProvider SignUpProvider { get; }

        public SignUpQuestionaryViewModel(
            IQuestionsProvider questionsProvider,
            ISignUpProvider signUpProvider,
            SignUpConfigurator configurator,
            ILocalStorage localStorage) : base(questionsProvider)
        {
            SignUpProvider = signUpProvider;
            // Configuration can be null when the configurator has no questionary section. Its
            // readers use null-conditional access for this case.
            Configuration = configurator.Configuration?.SignUpQuestionaryViewModel;
            _localStorage = localStorage;
        }

        protected override async Task SuccessAction()
        {
            var cardUsername = _localStorage.GetValueOrDefault("CardUsername", string.Empty);
            if (!string.IsNullOrEmpty(cardUsername))
            {
                // The card is emitted only when the stored name equals the current user's name
                // exactly. A null user or context never matches.
                if (SignUpProvider.User?.UserContext?.Username == cardUsername)
                {
                    await this.SendApiCommand(async context =>
                    {
                        return await SignUpProvider.CardsService.EmitVirtualCard(context);
                    });
                }
            }

            await SignUpProvider.TryShowNextRegistrationAction();
            // Cleared after the next step is requested, whether or not a card was emitted, so a
            // later success does not emit again. If an earlier await throws, the value is kept.
            _localStorage.AddOrUpdateValue("CardUsername", string.Empty);
        }

        /// <summary>
        /// The phone parameter is ignored. The questionnaire gets its questions from the provider
        /// passed to the base class.
        /// </summary>
        public void Prepare(PhoneNavParams parameter)
        {
        }
    }
}
