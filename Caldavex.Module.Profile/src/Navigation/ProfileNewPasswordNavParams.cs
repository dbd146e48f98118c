/*
 * Navigation payload carrying a username to the new-password screen.
 */
namespace Caldavex.Module.Profile.Navigation
{
    public class ProfileNewPasswordNavParams
    {
        public string Username { get; set; }
    }
}
