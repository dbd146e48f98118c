/*
 * A plain data holder passed during navigation, carrying a confirmation code and a notifier
 * identity.
 */
namespace Caldavex.Module.ResetPassword.ViewModels.Params
{
    public class RPNewPasswordNavParams
    {
        public string ConfirmCode { get; set; }
        public string NotifierIdentity { get; set; }
    }
}
