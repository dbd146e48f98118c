/*
 * Scroll view that raises BottomScrolled whenever a scroll change leaves the bottom of its last
 * child exactly at the bottom of the visible area.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Caldavex.Core.Droid.Custom.Views
{
    [Register("caldavex.ui.android.InteractiveScrollView")]
    public class InteractiveScrollView : ScrollView
    {
        public InteractiveScrollView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public InteractiveScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public InteractiveScrollView(Context context) : base(context)
        {
        }

        protected override void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
            View view = this.GetChildAt(this.ChildCount - 1);
            // Child bottom 2000, height 800 and ScrollY 1200 give diff 0, so the event fires. Any
            // non-zero difference does not.
            int diff = (view.Bottom - (this.Height + this.ScrollY));
            if (diff == 0)
            {
                BottomScrolled?.Invoke(this, EventArgs.Empty);
            }
            // The event is raised before the base handler runs.
            base.OnScrollChanged(l, t, oldl, oldt);
        }

        public event EventHandler BottomScrolled;
    }
}
