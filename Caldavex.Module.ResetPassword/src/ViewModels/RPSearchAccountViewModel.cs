/*
 * Popup view model that takes a login or phone number, starts a password reset through the gateway
 * password service and then opens the code confirmation screen. Prepare seeds SearchText from the
 * navigation bundle, and SearchCommand runs DoSearchCommand. DoSearchCommand makes two
 * SendApiCommand calls in order: the first validates the input and calls ResetStart, and the
 * second navigates to the confirmation screen. It navigates only when the first call returned a
 * non-null result without errors. The task is finished only when the confirmation screen reports
 * Confirmed.
 */
using System;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Navigation.Results;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.ResetPassword.Configs;
using Caldavex.Module.ResetPassword.ViewModels.Interfaces;
using Caldavex.Module.ResetPassword.ViewModels.Validators;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;

namespace Caldavex.Module.ResetPassword.ViewModels
{
    /// <summary>
    /// Представление моделей 
    /// попапа для ввода логина / телефона
    /// </summary>
    public abstract class RPSearchAccountViewModel :
        BaseViewModel<BundleNavParams<string>>,
        IRPSearchAccountViewModel
    {
        public RPSearchAccountViewModel(
            IGatewayPasswordService passwordService,
            ResetPasswordConfigurator configurator)
        {
            PasswordService = passwordService;
            Config = configurator.Configuration;
        }
                
        #region External Properties        

        protected ResetPasswordConfig Config { get; }
        protected IGatewayPasswordService PasswordService { get; }
               

        #endregion

        public override string Title => base["RPSearchAccountViewModel.Title"];
        
        #region Commands

        /// <summary>
        /// Each read of this property builds a new command instance around DoSearchCommand.
        /// </summary>
        public IMvxCommand SearchCommand =>
            new MvxAsyncCommand(DoSearchCommand);
        
        #endregion
                
        #region Bindings

        private string searchText;

        public virtual string SearchText
        {
            // Replaces a null backing value with an empty string on first read, so bindings and
            // the reset request never see null here.
            get => searchText ?? (searchText = string.Empty);
            set => SetProperty(ref searchText, value);
        }

        #endregion

        #region Methods

        public override void Prepare(BundleNavParams<string> parameter) => 
            SearchText = parameter.Value;

        protected virtual void DataValidationBeforeSubmit(ResetPasswordStartModel resetPasswordStartModel)
        {
            this.ValidateDataAndThrow<RPStartModelValidator>(resetPasswordStartModel);
        }

        protected virtual async Task DoSearchCommand()
        {
            // проверка на обязательное заполнение    
            var apiResult = await this.SendApiCommand(async context =>
            {
                var resetPasswordStartModel = new ResetPasswordStartModel()
                {
                    NotifierIdentity = SearchText
                };

                // Runs inside the API wrapper before ResetStart, so input that fails validation
                // throws there and the service is not called.
                DataValidationBeforeSubmit(resetPasswordStartModel);
                     
                return await PasswordService.ResetStart(resetPasswordStartModel, context);

            }, showLoading: true);

            // A null result or one with errors ends the command here without any navigation.
            if (apiResult == null || apiResult.HasErrors) return;

            await this.SendApiCommand(async context =>
            {
                // The code length is passed on as text, so a length of 6 becomes "6". It is null
                // when the response carries no Data.
                var args = new ConfirmCodeNavParams()
                {
                    Contact = SearchText,
                    CodeLength = apiResult.ResultModel.Data?.CodeLength.ToString()
                };

                // This navigation block runs without a loading indicator and is given a retry
                // count of 3.
                var result = 
                    await NavigationService.Navigate<RPCodeConfirmAndSetNewPasswordViewModel,
                    ConfirmCodeNavParams, ConfirmCodeResult>(args);
                        
                // Закрываем текущее представление    
                if (result?.State == ConfirmCodeResult.ResultState.Confirmed)
                {
                    // Runs only for the Confirmed state. Any other state or a null result leaves
                    // this popup open.
                    NavigationService.ChangePresentation(new FinishTaskPresentationHint());
                }

            }, showLoading: false, retryCount: 3);
           
        }

        #endregion
    }   
}
