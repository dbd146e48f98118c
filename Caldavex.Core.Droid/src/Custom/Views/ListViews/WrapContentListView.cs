/*
 * ListView that measures itself tall enough to show all of its rows instead of limiting its height
 * to the space offered.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Caldavex.Core.Droid.Custom.Views.ListViews
{
    [Register("caldavex.ui.android.WrapContentListView")]
    public class WrapContentListView : ListView
    {
        public WrapContentListView(Context context) : base(context) { }

        public WrapContentListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // int.MaxValue >> 2 is the largest size a MeasureSpec can hold, because its top two
            // bits store the mode. AtMost with that size lets the list measure every child and
            // take their full height.
            int expandSpec = MeasureSpec.MakeMeasureSpec(int.MaxValue >> 2, MeasureSpecMode.AtMost);
            base.OnMeasure(widthMeasureSpec, expandSpec);
        }
    }
}
