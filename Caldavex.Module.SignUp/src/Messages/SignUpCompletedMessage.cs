using MvvmCross.Plugin.Messenger;

namespace Caldavex.Module.SignUp.Messages
{
    /// <summary>
    /// Сообщение о том, что выполнена регистрация
    /// </summary>
    public class SignUpCompletedMessage : MvxMessage
    {
        /// <summary>
        /// Only the sender is carried; subscribers learn that registration finished and nothing
        /// else.
        /// </summary>
        public SignUpCompletedMessage(object sender)
            : base(sender)
        {

        }
    }
}
