/*
 * A LinearLayoutManager for RecyclerView that catches IndexOutOfBoundsException thrown during
 * child layout and logs it instead of crashing, with the logger resolved lazily from MvvmCross.
 */
using AndroidX.RecyclerView.Widget;
using Microsoft.Extensions.Logging;
using MvvmCross;

namespace Caldavex.Core.Droid.Implements
{
    // fix IndexOutOfBoundsException
    public class WrapContentLinearLayoutManager : LinearLayoutManager
    {
        private ILogger _logger;
        /// <summary>
        /// The logger factory is resolved only on the first logged error, and the logger is named
        /// after the runtime subclass type.
        /// </summary>
        protected virtual ILogger Logger => _logger ?? (_logger = Mvx.IoCProvider.Resolve<ILoggerFactory>().CreateLogger(GetType().Name));

        public WrapContentLinearLayoutManager(Android.Content.Context context) : base(context)
        {
        }

        public WrapContentLinearLayoutManager(Android.Content.Context context, int orientation, bool reverseLayout) : base(context, orientation, reverseLayout)
        {
    }

        public override void OnLayoutChildren(RecyclerView.Recycler recycler, RecyclerView.State state)
        {
            try
            {
                base.OnLayoutChildren(recycler, state);
            }
            catch (Java.Lang.IndexOutOfBoundsException e)
            {
                // Only the message is logged, and the rest of that layout pass is abandoned where
                // the exception occurred.
                Logger.LogError(e.Message);
            }
        }
    }
}
