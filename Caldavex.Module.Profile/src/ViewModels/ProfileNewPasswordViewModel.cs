/*
 * Lets the user change their password: the command gathers the old, new and confirmation text,
 * validates them together, and then calls the user service inside SendApiCommand. A reply carrying
 * an auth result replaces the stored OAuth token, shows a success alert and closes the view. The
 * navigation parameter is ignored.
 */
using MvvmCross;
using MvvmCross.Commands;
using System.Threading.Tasks;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Module.Profile.Navigation;
using Caldavex.PublicApi.SDK;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.Core.ViewModels.Base;

namespace Caldavex.Module.Profile.ViewModels
{
    public class ProfileNewPasswordViewModel : BasePasswordViewModel<ProfileNewPasswordNavParams>, IProfileNewPasswordViewModel
    {
        private readonly IUserInformService UserInformService;

        /// <summary>
        /// Every read of this property builds a new async command that runs
        /// DoChangePasswordCommand.
        /// </summary>
        public IMvxCommand ChangePasswordCommand => new MvxAsyncCommand(DoChangePasswordCommand);

        public override string Title => this["ProfileNewPasswordViewModel.Title"];

        private string _oldPasswordText = string.Empty;
        public virtual string OldPasswordText
        {
            get => _oldPasswordText;
            set => SetProperty(ref _oldPasswordText, value);
        }

        public ProfileNewPasswordViewModel(IUserInformService userInformService, IPasswordRequirementsService passwordRequirements) : base(passwordRequirements)
        {
            UserInformService = userInformService;
        }

        protected virtual async Task DoChangePasswordCommand()
        {
            var response = await this.SendApiCommand(async context =>
            {
                var validatingModel = new ChangePasswordData()
                {
                    OldPassword = OldPasswordText,
                    NewPassword = NewPasswordText,
                    ConfirmPassowrd = ConfirmPasswordText
                };
                // Validation throws before the service call, so invalid input never reaches the
                // API.
                this.ValidateDataAndThrow<ChangePasswordValidator>(validatingModel);
                return await UserInformService.ChangePassword(OldPasswordText, validatingModel.NewPassword, context);
            });
            // The success steps run only when the response data is an AuthResultModel and an
            // IUserProvider is registered. A null response or other data leaves the view open with
            // no alert.
            if (response?.ResultModel?.Data is AuthResultModel confirmResult && Mvx.IoCProvider.TryResolve<IUserProvider>(out var userProvider))
            {
                // The refreshed token is tagged as coming from the password provider type.
                await userProvider.UpdateOAuthToken(OAuthToken.FromAuthorizationResult(confirmResult, OAuthProviderType.Password));
                await AlertAsync(this["ProfileNewPasswordViewModel.Alerts.SuccessPasswordChanged.Text"], this["ProfileNewPasswordViewModel.Alerts.SuccessPasswordChanged.Title"]);
                await NavigationService.Close(this);
            }
        }

        public override void Prepare(ProfileNewPasswordNavParams parameter) { }
    }
}
