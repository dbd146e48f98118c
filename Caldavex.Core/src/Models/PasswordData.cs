namespace Caldavex.Core.Models
{
    // Input of the new-password form.
    public class NewPasswordData
    {
        public string NewPassword { get; set; }

        public string ConfirmPassowrd { get; set; }
    }

    // Input of the change-password form.
    public class ChangePasswordData : NewPasswordData
    {
        public string OldPassword { get; set; }
    }
}
