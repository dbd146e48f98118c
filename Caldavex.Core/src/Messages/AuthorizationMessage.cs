/*
 * Messenger message carrying the CaldavexUser from its sender; the user is fixed at construction
 * and read-only.
 */
using MvvmCross.Plugin.Messenger;
using Caldavex.Core.Models;

namespace Caldavex.Core.Messages
{
    public class AuthorizationMessage : MvxMessage
    {
        public AuthorizationMessage(object sender, CaldavexUser user)
            : base(sender)
        {
            User = user;
        }

        public CaldavexUser User { get; }
    }
}
