/*
 * Runs the phone-number step of a password reset. Prepare takes the phone input, and the optional
 * list of alternatives, from the navigation parameters, or else builds a default input. Initialize
 * then asks the phone settings helper to fill in the mask and the alternatives under a cancellable
 * token. The search command joins prefix and value into one identity, validates the input and
 * calls ResetStart. If the result exists and has no errors, it navigates to the code-confirmation
 * view model with the contact and the expected code length. The token source is replaced on each
 * creation and cancelled when the view disappears.
 */
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Module.ResetPassword.Configs;
using Caldavex.Module.ResetPassword.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.IoC;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Module.ResetPassword.ViewModels
{
    public class RPSearchPhoneAccountViewModel : BaseViewModel<PhoneNavParams>, IRPSearchPhoneAccountViewModel
    {
        public const string NavigationKey = "ResetPasswordForPhoneViewModel";

        #region Properties

        private PhoneInputData _inputData;
        /// <summary>
        /// Only one source is live at a time: CreateCancellationToken cancels and disposes the
        /// previous one before storing a new one.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        public virtual PhoneInputData InputData
        {
            get => this._inputData; private set => SetProperty(ref this._inputData, value);
        }

        #region Command

        private IMvxCommand _changePhoneCommand;
        public virtual IMvxCommand ChangePhoneCommand =>
            this._changePhoneCommand ?? (this._changePhoneCommand = new MvxCommand(this.DoChangePhoneCommand));
        /// <summary>
        /// Unlike ChangePhoneCommand, which is cached, this getter builds a new MvxAsyncCommand on
        /// every read.
        /// </summary>
        public IMvxCommand SearchCommand => new MvxAsyncCommand(this.DoSearchCommand);
        #endregion
        #region WidgetProperty

        private IList<PhoneInputData> _inputDatas;
        private bool _hasInputDatas;
        public override string Title => this["RPSearchAccountViewModel.Title"];

        protected IList<PhoneInputData> InputDatas
        {
            get => this._inputDatas;
            set
            {
                SetProperty(ref this._inputDatas, value);
                // True only for a list with at least two entries: null gives false, Count 1 gives
                // false, and Count 2 gives true. Setting the list is the only way this is updated
                // here.
                HasInputDatas = value != null && (value.Count > 1);
            }
        }

        public bool HasInputDatas
        {
            get => this._hasInputDatas;
            set => SetProperty(ref this._hasInputDatas, value);
        }

        #endregion

        protected IPhoneSettingsService PhoneSettingsService { get; }
        protected ResetPasswordConfig Config { get; }
        protected IGatewayPasswordService PasswordService { get; }

        #region Helpers

        private IPhoneSettingsHelper _phoneSettingsHelper;

        /// <summary>
        /// Resolved from the MvvmCross IoC container on first access, then reused.
        /// </summary>
        protected IPhoneSettingsHelper PhoneSettingsHelper =>
            this._phoneSettingsHelper ?? (this._phoneSettingsHelper = Mvx.IoCProvider.Resolve<IPhoneSettingsHelper>());

        #endregion

        #endregion

        public RPSearchPhoneAccountViewModel(IGatewayPasswordService passwordService, IPhoneSettingsService phoneSettingsService, ResetPasswordConfigurator configurator)
        {
            PhoneSettingsService = phoneSettingsService;
            PasswordService = passwordService;
            Config = configurator.Configuration;
        }

        #region Prepare && Initialize

        public override void Prepare(PhoneNavParams parameter)
        {
            // The list is copied only when CurrentInputData is present. Otherwise InputDatas is
            // left as it was, null for a fresh instance, and a default input is built.
            if (parameter?.CurrentInputData != null)
            {
                InputData = parameter.CurrentInputData;
                InputDatas = parameter.InputDatas;
            }
            else
            {
                InputData = PhoneInputData.BaseSetup();
            }
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            // The helper gets callbacks that assign InputData and InputDatas. Its results
            // therefore pass through the property setters, which also recompute HasInputDatas.
            await PhoneSettingsHelper.GetPhoneMaskAsync(InputData,
                val => InputData = val,
                inputeDatas => InputDatas = inputeDatas, CreateCancellationToken());
        }

        #region CancellationToken

        /// <summary>
        /// Cancels and disposes any earlier source first, so only the newest request keeps a live
        /// token. The new source comes from ApiMethodContext.CancellationTokenSourceFunc.
        /// </summary>
        protected virtual CancellationToken CreateCancellationToken()
        {
            this.DestroyCancellationToken();
            this._cancellationTokenSource = ApiMethodContext.CancellationTokenSourceFunc();
            return (this._cancellationTokenSource).Token;
        }

        /// <summary>
        /// The null-conditional calls let this run when no source exists, and clearing the field
        /// turns a second call into a no-op.
        /// </summary>
        protected virtual void DestroyCancellationToken()
        {
            this._cancellationTokenSource?.Cancel();
            this._cancellationTokenSource?.Dispose();
            this._cancellationTokenSource = null;
        }

        #endregion

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            // Cancels the phone-mask request started in Initialize, if it is still pending, when
            // the view goes away.
            this.DestroyCancellationToken();
        }

        #endregion

        #region Methods

        #region DataValidation

        #region BeforeSubmit

        /// <summary>
        /// The check runs on the current InputData through PhoneInputValidator, not on the passed
        /// start model.
        /// </summary>
        protected virtual void DataValidationBeforeSubmit(ResetPasswordStartModel resetPasswordStartModel)
        {
            this.ValidateDataAndThrow<PhoneInputValidator>(this.InputData);
        }

        #endregion

        #endregion

        #region Commands

        protected virtual async Task DoSearchCommand()
        {
            // Builds the identity as the prefix followed by the value: prefix "+1" and value
            // "5550100" give "+15550100". Validation runs inside the callback, so it is part of
            // the same API command as ResetStart.
            var apiResult = await this.SendApiCommand(async (context) =>
                {
                    var code = new ResetPasswordStartModel()
                    {
                        NotifierIdentity = $"{this.InputData.Prefix}{this.InputData.Value}",
                    };
                    this.DataValidationBeforeSubmit(code);
                    return await this.PasswordService.ResetStart(code, context);
                }
            );
            // Stops on a null result or one that reports errors, so navigation happens only after
            // a successful start.
            if (apiResult == null || apiResult.HasErrors)
            {
                return;
            }

            // Navigation is wrapped in a second API command with showLoading false. CodeLength is
            // the string form of the returned length, for example 6 gives "6", or null when Data
            // is null.
            await this.SendApiCommand(async (context) =>
            {
                var parameter = new ConfirmCodeNavParams()
                {
                    Contact = $"{this.InputData.Prefix}{this.InputData.Value}",
                    CodeLength = apiResult.ResultModel.Data?.CodeLength.ToString(),
                };
                await NavigationService.Navigate<RPCodeConfirmAndSetNewPasswordViewModel, ConfirmCodeNavParams>(parameter);

                return;
            }, showLoading: false);
        }

        protected virtual void DoChangePhoneCommand()
        {
            // Passes the alternatives list and a callback that replaces InputData with the chosen
            // entry.
            PhoneSettingsHelper.ChangePhoneSettings(InputDatas, val => InputData = val);
        }
        #endregion

        #endregion
    }
}
