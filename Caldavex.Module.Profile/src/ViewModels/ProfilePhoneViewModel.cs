/*
 * Lets the user add or change their phone number by asking for a confirmation code and then
 * opening a code confirmation screen. The screen closes itself only when that screen reports the
 * code as confirmed. Initialize asks the phone settings helper for a mask, and two callbacks give
 * it the current input format and the list of formats to choose from. ChangePhoneCommand lets the
 * helper switch the current format within that list. The token passed to the mask load is
 * cancelled when the view disappears or when a new token is created.
 */
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Commands;
using System.Collections.Generic;
using MvvmCross.ViewModels;
using Caldavex.Module.Profile.Navigation;
using Caldavex.Core.Navigation.Results;

namespace Caldavex.Module.Profile.ViewModels
{
    /// <summary>
    /// Смена номера телефона
    /// </summary>
    public class ProfilePhoneViewModel : BaseViewModel, IProfilePhoneViewModel
    {
        /// <summary>
        /// Current phone format and value. The constructor sets it, so ContactText can read and
        /// write it before Initialize; the helper callbacks replace it later.
        /// </summary>
        private PhoneInputData _inputData;
        /// <summary>
        /// Holds the source behind the token given to GetPhoneMaskAsync. Only
        /// CreateCancellationToken and DestroyCancellationToken replace or release it.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private IMvxCommand _changePhoneCommand;
        private IList<PhoneInputData> _inputDatas;
        private bool _hasInputDatas;
        private readonly IUserInformService _userInformService;
        private readonly ICurrentUserContext _userContext;
        private readonly IPhoneSettingsService _phoneSettingsService;
        /// <summary>
        /// Filled from the IoC container the first time PhoneSettingsHelper is read, then reused.
        /// </summary>
        private IPhoneSettingsHelper _phoneSettingsHelper;

        public IMvxCommand GetCodeCommand => new MvxAsyncCommand(DoGetCodeCommand);

        public virtual IMvxCommand ChangePhoneCommand => _changePhoneCommand ?? (_changePhoneCommand = new MvxCommand(DoChangePhoneCommand));

        /// <summary>
        /// A null or empty current phone number picks the "Add" title; any other value picks
        /// "Change".
        /// </summary>
        public override string Title => string.IsNullOrEmpty(_userContext.CurrentUser.PhoneNumber) ? this["ProfilePhoneViewModel.Titles.Add"] : this["ProfilePhoneViewModel.Titles.Change"];

        public virtual PhoneInputData InputData
        {
            get => _inputData;
            private set => SetProperty(ref _inputData, value);
        }

        public string ContactText
        {
            get => InputData.ToString();
            set
            {
                // Writes into the current InputData, so when a callback replaces InputData, the
                // text now comes from the new object.
                InputData.Value = value;
                RaisePropertyChanged(() => ContactText);
            }
        }

        protected IList<PhoneInputData> InputDatas
        {
            get => _inputDatas;
            set
            {
                SetProperty(ref _inputDatas, value);
                // A null list or a list of one gives false, and two or more give true, so a format
                // choice is offered only when there is more than one format.
                HasInputDatas = value != null ? value.Count > 1 : false;
            }
        }

        public bool HasInputDatas
        {
            get => _hasInputDatas;
            set => SetProperty(ref _hasInputDatas, value);
        }

        protected IPhoneSettingsHelper PhoneSettingsHelper => _phoneSettingsHelper ?? (_phoneSettingsHelper = Mvx.IoCProvider.Resolve<IPhoneSettingsHelper>());

        public ProfilePhoneViewModel(IUserInformService userInformService, ICurrentUserContext userContext, IPhoneSettingsService phoneSettingsService)
        {
            _userInformService = userInformService;
            _userContext = userContext;
            _phoneSettingsService = phoneSettingsService;

            InputData = PhoneInputData.BaseSetup();
        }

        protected virtual async Task DoGetCodeCommand()
        {
            var apiResult = await this.SendApiCommand(async context =>
            {
                // Validation throws inside the lambda, so an invalid number stops the command
                // before PostPhone is called.
                DataValidationBeforeSubmit();

                var result = await _userInformService.PostPhone(ContactText, context);

                // On a business error, the pending change is cancelled and PostPhone is retried
                // once, and the retry's result is used as it is.
                if (result.HasErrors && result.IsBusinessError)
                {
                    await _userInformService.PostPhoneCancelChange(context);
                    result = await _userInformService.PostPhone(ContactText, context);
                }

                // Any result without a payload, from the first call or the retry, is turned into
                // an exception thrown from the lambda.
                if (!result.HasResult)
                {
                    throw result.ToException();
                }

                return result;
            });

            // Nothing is shown when SendApiCommand returns null or a result with errors.
            if (apiResult is null || apiResult.HasErrors)
            {
                return;
            }

            await this.SendApiCommand(async context =>
            {
                var navParams = new ConfirmCodeNavParams
                {
                    Contact = InputData.Text,
                    CodeLength = apiResult.ResultModel?.Data?.CodeLength.ToString(),
                };
                // Sends the confirmation screen the entered text and the code length as a string;
                // the length is null when the response has no data.
                var result = await NavigationService.Navigate<ProfilePhoneConfirmCodeViewModel, ConfirmCodeNavParams, ConfirmCodeResult>(navParams);

                // A null result or any state other than ConfirmedCode leaves this screen open.
                if (result?.State == ConfirmCodeResult.ResultState.ConfirmedCode)
                {
                    await NavigationService.Close(this);
                }
            }, null, false, 3);
        }

        protected virtual void DataValidationBeforeSubmit() => this.ValidateDataAndThrow<PhoneInputValidator>(InputData);

        protected virtual void DoChangePhoneCommand()
        {
            // The format picked through the helper replaces InputData via the private setter,
            // which raises a property change.
            PhoneSettingsHelper.ChangePhoneSettings(InputDatas, val =>
            {
                InputData = val;
            });
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            // The first callback replaces the input format, and the second stores the list, which
            // also recomputes HasInputDatas.
            await PhoneSettingsHelper.GetPhoneMaskAsync(InputData, val =>
            {
                InputData = val;
            }, inputeDatas =>
            {
                InputDatas = inputeDatas;
            }, CreateCancellationToken());
        }

        protected virtual CancellationToken CreateCancellationToken()
        {
            // Cancels any mask load still running with the old token before a new source is made.
            DestroyCancellationToken();

            _cancellationTokenSource = ApiMethodContext.CancellationTokenSourceFunc.Invoke();

            return _cancellationTokenSource.Token;
        }

        protected virtual void DestroyCancellationToken()
        {
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            // Clearing the field makes a second call a no-op.
            _cancellationTokenSource = null;
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();

            // Stops a mask load still running after the view leaves the screen.
            DestroyCancellationToken();
        }
    }
}
