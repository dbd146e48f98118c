/*
 * Messenger message carrying an SMS code string from its sender; the code is read-only.
 */
using MvvmCross.Plugin.Messenger;

namespace Caldavex.Core.Messages
{
    public class SMSCodeMessage : MvxMessage
    {
        public SMSCodeMessage(object sender, string code) : base(sender)
        {
            Code = code;
        }

        public string Code { get; }
    }

}
