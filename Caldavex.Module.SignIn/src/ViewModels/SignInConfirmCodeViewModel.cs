using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Navigation.Results;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Module.SignIn.ViewModels.Contracts;
using Caldavex.Module.SignUp.Providers.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;

namespace Caldavex.Module.SignIn.ViewModels
{
    /// <summary>
    /// Second step of the phone and password sign-in: the code sent to the user completes the login
    /// that the server answered with a two-factor token (ConfirmCodeNavParams.TwoFA).
    /// </summary>
    public class SignInConfirmCodeViewModel : BaseViewModel<ConfirmCodeNavParams, ConfirmCodeResult>, ISignInConfirmCodeVM
    {
        private string _confirmCode;
        private string _contactText;
        private string _maxCodeLength;
        private string _repeatConfirmCodeButtonTitle;
        private IMvxCommand _buttonTitleChangedCommand;
        private IMvxCommand _buttonAvailableCommand;

        public SignInConfirmCodeViewModel(IUserProvider userProvider, IGatewayAuthorizationService authorizationService, ISignUpProvider signUpProvider)
        {
            UserProvider = userProvider;
            AuthorizationService = authorizationService;
            SignUpProvider = signUpProvider;
        }

        protected IUserProvider UserProvider { get; }

        protected IGatewayAuthorizationService AuthorizationService { get; }

        protected ISignUpProvider SignUpProvider { get; }

        protected string TwoFactorToken { get; private set; }

        public CodeConfirmTimer Timer { get; private set; }

        public override string Title => this["SignInConfirmCodeViewModel.Title"];

        public IMvxCommand SubmitCommand => new MvxAsyncCommand(DoSubmitCommand);

        public IMvxCommand RepeatConfirmCodeCommand => new MvxAsyncCommand(DoRepeatConfirmCodeCommand);

        public override IMvxCommand CancelCommand => new MvxAsyncCommand(() => NavigationService.Close(this, ConfirmCodeResult.Cancel));

        public IMvxCommand WrongContactCommand => CancelCommand;

        public IMvxCommand BackCommand => CancelCommand;

        /// <summary>
        /// Cached so the timer keeps calling the instances it was given.
        /// </summary>
        public IMvxCommand ButtonTitleChangedCommand => _buttonTitleChangedCommand ??= new MvxCommand(() => RepeatConfirmCodeButtonTitle = Timer?.ButtonTitle);

        public IMvxCommand ButtonAvailableCommand => _buttonAvailableCommand ??= new MvxAsyncCommand(() => RaisePropertyChanged(() => RepeatConfirmCodeButtonAvailable));

        public string ConfirmCode
        {
            get => _confirmCode ?? string.Empty;
            set
            {
                SetProperty(ref _confirmCode, value);
                // The last digit of a code of MaxCodeLength submits it.
                if (ConfirmCode.Length.ToString() == MaxCodeLength)
                    _ = DoSubmitCommand();
            }
        }

        public string ContactText
        {
            get => _contactText;
            private set => SetProperty(ref _contactText, value);
        }

        public string MaxCodeLength
        {
            get => _maxCodeLength;
            private set => SetProperty(ref _maxCodeLength, value);
        }

        public string RepeatConfirmCodeButtonTitle
        {
            get => _repeatConfirmCodeButtonTitle;
            set => SetProperty(ref _repeatConfirmCodeButtonTitle, value);
        }

        public bool RepeatConfirmCodeButtonAvailable => Timer?.TimeIsOver == true;

        public override void Prepare(ConfirmCodeNavParams parameter)
        {
            ContactText = parameter.Contact;
            MaxCodeLength = parameter.CodeLength;
            TwoFactorToken = parameter.TwoFA;
        }

        public override async void ViewCreated()
        {
            base.ViewCreated();
            Timer = new CodeConfirmTimer(ButtonTitleChangedCommand, ButtonAvailableCommand);
            await Timer.Start();
        }

        /// <summary>
        /// A refused code is shown and the screen stays; a confirmed login closes it and, unless an
        /// unfinished registration is continued, returns to the main screen.
        /// </summary>
        protected virtual async Task DoSubmitCommand()
        {
            var result = await this.SendApiCommand(async context =>
            {
                this.ValidateDataAndThrow<NotEmptyTextValidator>(ConfirmCode);
                return await UserProvider.LoginTwoFactor(TwoFactorToken, ConfirmCode);
            });

            if (result == null)
                return;

            if (!result.IsSuccess)
            {
                ReportError(result.ErrorText);
                return;
            }

            await NavigationService.Close(this, ConfirmCodeResult.Success);
            if (!await SignUpProvider.ContinueRegistration())
                await NavigationService.ChangePresentation(new ToMainPresentationHint());
        }

        protected virtual async Task DoRepeatConfirmCodeCommand()
        {
            await this.SendApiCommand(context =>
                AuthorizationService.ResendConfirmationCode(new TwoFactorAuthenticationDataModel { Value = TwoFactorToken }, context));

            if (Timer != null)
                await Timer.Restart();
        }
    }
}
