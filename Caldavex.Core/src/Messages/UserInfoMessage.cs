/*
 * Messenger message carrying an SDK UserInfoResult from its sender; the result is set once at
 * construction.
 */
using MvvmCross.Plugin.Messenger;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Messages
{
    public class UserInfoMessage : MvxMessage
    {
        public UserInfoMessage(object sender, UserInfoResult userInfo)
            : base(sender)
        {
            UserInfo = userInfo;
        }

        public UserInfoResult UserInfo { get; }
    }
}
