/*
 * Messenger message reporting the unread notification count, kept in one static field shared by
 * all instances and adjusted by internal increment and decrement helpers.
 */
using MvvmCross.Plugin.Messenger;

namespace Caldavex.Core.Messages
{
    public class UpdateNotificationsMessage : MvxMessage
    {
        public const int NotNetworkConnection = int.MinValue;
        
        private static int UnreadedCount = 0;
        
        internal static void IncreaseUnreadedCount() => UnreadedCount++;
        
        internal static void DecreaseUnreadedCount() => UnreadedCount--;
        
        public UpdateNotificationsMessage(object sender, int count)
            : this(sender)
        {
            // NotNetworkConnection keeps the stored count: after count 3 and then
            // NotNetworkConnection, Count still reads "3".
            if (count != NotNetworkConnection)
                UnreadedCount = count;
        }
        
        public UpdateNotificationsMessage(object sender)
            : base(sender)
        {}

        public string Count
        {
            get
            {
                // Read from the static field at access time, not at construction; zero or less
                // gives null.
                if (UnreadedCount > 0)
                    return $"{UnreadedCount}";

                return null;
            }
        }
    }
}
