/*
 * Hosts the reset-password fragments and adds a cancel check that asks the user to confirm through
 * a localized dialog.
 */
using System.Threading.Tasks;
using Caldavex.Core;
using Caldavex.Core.Droid.ViewModels;

namespace Caldavex.Module.ResetPassword.Droid.ViewModels
{
    public class ResetPasswordFragmentHostViewModel : FragmentHostViewModel
    {
        public async Task<bool> CancelResetPassword()
        {
            // Hands back the dialog's yes-or-no answer, so the caller decides whether to leave the
            // flow.
            return await UserDialogs.ConfirmAsync(Localize.GetText("ResetPassword.Cancel.Message"), Localize.GetText("ResetPassword.Cancel.Title"));
        }
    }
}
