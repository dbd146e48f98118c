/*
 * Collects a deregistration reason, asks the user-inform provider to send a confirmation code
 * behind a loading indicator, then opens the confirm-code screen with the reason and expected code
 * length. It closes itself only when that screen reports completion.
 */
using System.Threading.Tasks;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.Core.Providers.Interfaces;
using MvvmCross.Commands;
using MvvmCross;
using Caldavex.Module.Profile.Navigation;
using System;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Profile.ViewModels.Deregistration
{
    public class ProfileDeregistrationReasonViewModel : BaseViewModel, IProfileDeregistrationReasonViewModel
    {
        #region Public Properties

        /// <summary>
        /// Each read of this property builds a new command wrapping DoSendConfirmCodeCommand.
        /// </summary>
        public IMvxCommand SendConfirmCodeCommand => new MvxAsyncCommand(DoSendConfirmCodeCommand);

        public override string Title => base["ProfileDeregistrationReasonViewModel.Title"];

        public string Reason { get; set; }

        #endregion

        #region Protected Properties

        protected IUserInformProvider UserInformProvider { get; }

        #endregion

        public ProfileDeregistrationReasonViewModel(IUserInformProvider userInformProvider)
        {
            UserInformProvider = userInformProvider;
        }

        protected virtual async Task DoSendConfirmCodeCommand()
        {
            ShowLoading();

            SendDeregistrationConfirmCodeResultModel sendModel;
            // The finally hides the loading indicator even if sending throws; the exception still
            // propagates, so no navigation happens.
            try
            {
                sendModel = await UserInformProvider.UserDeregistrationSendConfirmCode();
            }
            finally
            {
                HideLoading();
            }

            // CodeLength is null when the result or its length is null; a length of 6 becomes "6".
            var npModel = new ProfileDeregistrationConfirmCodeNavParams()
            {
                Reason = Reason,
                CodeLength = sendModel?.ConfirmCodeLength?.ToString()
            };

            var result = await NavigationService.Navigate<ProfileDeregistrationConfirmCodeViewModel, ProfileDeregistrationConfirmCodeNavParams,
                Core.Navigation.Results.ConfirmCodeResult>(npModel);

            // A null result or any other state leaves this screen open.
            if (result?.State == Core.Navigation.Results.ConfirmCodeResult.ResultState.Completed)
            {
                await NavigationService.Close(this);
            }
        }
    }
}
