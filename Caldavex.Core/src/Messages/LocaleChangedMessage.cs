/*
 * Messenger message with no payload that only signals a locale change.
 */
using MvvmCross.Plugin.Messenger;

namespace Caldavex.Core.Messages
{
    public class LocaleChangedMessage : MvxMessage
    {
        public LocaleChangedMessage(object sender)
            : base(sender)
        {}
    }
}
