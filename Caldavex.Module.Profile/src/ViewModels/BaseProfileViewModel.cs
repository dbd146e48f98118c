/*
 * Base for profile screens that need the signed-in user. It reads the user from the injected
 * context and can redirect a user without a password to the new-password screen.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Profile.Navigation;

namespace Caldavex.Module.Profile.ViewModels
{
    public abstract class BaseProfileViewModel : BaseViewModel
    {
        protected BaseProfileViewModel(ICurrentUserContext userContext)
        {
            UserContext = userContext;
        }

        protected CaldavexUser CurrentUser => UserContext.CurrentUser;

        protected ICurrentUserContext UserContext { get; }

        protected async Task<bool> CheckUserOnHasPassword()
        {
            // With no current user this returns false and does not navigate.
            if (CurrentUser != null && !CurrentUser.HasPassword)
            {
                // Смена пароля
                await NavigationService.Navigate<ProfileNewPasswordViewModel, ProfileNewPasswordNavParams>(new ProfileNewPasswordNavParams { Username = CurrentUser.Username });
                // True tells the caller that navigation to password setup took place.
                return true;
            }
            return false;
        }

    }
}
