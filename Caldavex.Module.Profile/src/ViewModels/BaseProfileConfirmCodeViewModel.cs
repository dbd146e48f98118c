/*
 * Base view model for screens where the user enters a confirmation code sent to a contact. Prepare
 * stores the contact and the expected code length. ViewCreated then starts a CodeConfirmTimer,
 * which calls back through two cached commands to update the resend button's title and
 * availability. Once the typed code reaches the expected length, the setter submits it
 * automatically. Subclasses supply the submit and wrong-contact actions and may extend resending,
 * which restarts the timer.
 */
using System;
using System.Threading.Tasks;
using Caldavex.Core.Implements;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Navigation.Results;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels
{
    public abstract class BaseProfileConfirmCodeViewModel : BaseViewModel<ConfirmCodeNavParams, ConfirmCodeResult>, IBaseConfirmCodeViewModel
    {
        private string _confirmCode = string.Empty;
        private string _contactText;
        private string _maxCodeLength;
        private IMvxCommand _buttonTitleChangedCommand;
        private IMvxCommand _buttonAvailableCommand;
        private string _repeatConfirmCodeButtonTitle;

        public IMvxCommand WrongContactCommand => new MvxAsyncCommand(DoWrongContactCommand);

        public override IMvxCommand CancelCommand => new MvxAsyncCommand(DoCancelCommand);

        public IMvxCommand RepeatConfirmCodeCommand => new MvxAsyncCommand(DoRepeatConfirmCodeCommand);

        public IMvxCommand SubmitCommand => new MvxAsyncCommand(DoSubmitCommand);

        /// <summary>
        /// Localization ids of the screen's texts, named after the view model's type.
        /// </summary>
        public ConfirmCodeLocalizationIds Texts => new ConfirmCodeLocalizationIds(GetType().Name, nameof(Texts));

        public ConfirmCodeLocalizationIds Buttons => new ConfirmCodeLocalizationIds(GetType().Name, nameof(Buttons));

        public ConfirmCodeLocalizationIds Placeholders => new ConfirmCodeLocalizationIds(GetType().Name, nameof(Placeholders));

        /// <summary>
        /// Built once and cached, so the timer holds the same command instance for its whole life.
        /// The title comes from the timer and becomes null while there is no timer.
        /// </summary>
        public IMvxCommand ButtonTitleChangedCommand
            => _buttonTitleChangedCommand ??= new MvxAsyncCommand(() =>
            {
                RepeatConfirmCodeButtonTitle = Timer?.ButtonTitle;
                return Task.FromResult(true);
            });

        /// <summary>
        /// Raising the change makes the view re-read RepeatConfirmCodeButtonAvailable, which reads
        /// Timer.TimeIsOver at that moment.
        /// </summary>
        public IMvxCommand ButtonAvailableCommand
            => _buttonAvailableCommand ??= new MvxAsyncCommand(() => RaisePropertyChanged(() => RepeatConfirmCodeButtonAvailable));

        public string ConfirmCode
        {
            get => _confirmCode ?? string.Empty;
            set
            {
                SetProperty(ref _confirmCode, value);
                // Compares the length as text with MaxCodeLength: with MaxCodeLength "4", typing
                // the fourth character gives "4" == "4" and starts submission. The call is not
                // awaited. A null MaxCodeLength never matches, so the code is then never submitted
                // automatically.
                if (_confirmCode?.Length.ToString() == MaxCodeLength) _ = DoSubmitCommand();
            }
        }

        public CodeConfirmTimer Timer { get; set; }

        public virtual string ContactText
        {
            get => _contactText;
            set => SetProperty(ref _contactText, value);
        }

        public virtual string MaxCodeLength
        {
            get => _maxCodeLength;
            set => SetProperty(ref _maxCodeLength, value);
        }

        public string RepeatConfirmCodeButtonTitle
        {
            get => _repeatConfirmCodeButtonTitle;
            set => SetProperty(ref _repeatConfirmCodeButtonTitle, value);
        }

        /// <summary>
        /// Not stored: it is recomputed from the timer each time ButtonAvailableCommand raises its
        /// change.
        /// </summary>
        public bool RepeatConfirmCodeButtonAvailable => Timer.TimeIsOver;

        protected abstract Task DoWrongContactCommand();

        protected virtual async Task DoRepeatConfirmCodeCommand()
        {
            // Restarts the countdown so the resend button is unavailable again until time runs
            // out.
            await Timer?.Restart();
        }

        protected virtual Task DoCancelCommand()
        {
            return NavigationService.Close(this, ConfirmCodeResult.Cancel);
        }

        protected abstract Task DoSubmitCommand();

        public override void Prepare(ConfirmCodeNavParams parameter)
        {
            ContactText = parameter.Contact;
            // A code length passed in the navigation parameters wins. Otherwise the server's
            // phone-code length is used, and it stays null when there are no server settings.
            MaxCodeLength = !String.IsNullOrEmpty(parameter.CodeLength) ? parameter.CodeLength : Settings.Environment.ServerSettings?.VerifyPhoneCodeLength.ToString();
        }

        public override async void ViewCreated()
        {
            base.ViewCreated();
            // The timer is created only once the view exists and is assigned before Start, so
            // callbacks fired during Start already find Timer set.
            Timer = new CodeConfirmTimer(ButtonTitleChangedCommand, ButtonAvailableCommand);
            await Timer?.Start();
        }
    }
}
