/*
 * Messenger message carrying a device token and its platform type to subscribers of the MvvmCross
 * messenger, with the publishing object recorded as sender.
 */
using MvvmCross.Plugin.Messenger;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Messages
{
    public class RemotePushNotificationMessage : MvxMessage
    {
        public RemotePushNotificationMessage(object sender, string token, PlatformType platform)
            : base(sender)
        {
            this.Token = token;
            this.Platform = platform;
        }

        public PlatformType Platform { get; }

        /// <summary>
        /// The device token
        /// </summary>
        public string Token { get; }
    }
}
