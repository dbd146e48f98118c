/*
 * ViewPager made vertical. Each touch event's coordinates are swapped between axes, scaled to the
 * view size, before the horizontal pager logic sees them. A page transformer cancels the
 * horizontal slide and moves pages along Y instead. Overscroll effects are turned off.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.ViewPager.Widget;
using Object = Java.Lang.Object;

namespace Caldavex.Core.Droid.Custom.Views
{
    [Register("caldavex.ui.android.VerticalViewPager")]
    public class VerticalViewPager : ViewPager
    {

        public VerticalViewPager(Context context, IAttributeSet attrs) : base(context, attrs) => Init();

        public VerticalViewPager(Context context) : base(context) => Init();

        private void Init()
        {
            SetPageTransformer(true, new VerticalPageTransformer() { });
            OverScrollMode = OverScrollMode.Never;
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            bool intercepted = base.OnInterceptTouchEvent(SwapXY(ev));
            // Swapping again restores the original coordinates, since the mapping applied twice
            // gives back x and y, so children receive the event unchanged.
            SwapXY(ev);
            return intercepted;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return base.OnTouchEvent(SwapXY(e));
        }

        private MotionEvent SwapXY(MotionEvent ev)
        {
            float width = Width;
            float height = Height;

            // In a view 400 wide and 800 high, a touch at (100, 600) becomes (300, 200), so
            // vertical movement reads as horizontal.
            float newX = (ev.GetY() / height) * width;
            float newY = (ev.GetX() / width) * height;
            ev.SetLocation(newX, newY);
            return ev;
        }

        private class VerticalPageTransformer : Object, IPageTransformer
        {
            public void TransformPage(View page, float position)
            {
                // Pages more than one position away are hidden.
                if (position < -1) {
                    page.Alpha = 0;
                } else if (position <= 1) {
                    page.Alpha = 1;
                    // TranslationX cancels the pager's horizontal offset of position page widths,
                    // and TranslationY shifts by the same fraction of the height. At 0.5 a page
                    // sits half a height lower.
                    page.TranslationX = page.Width * -position;
                    page.TranslationY = position * page.Height;
                } else {
                    page.Alpha = 0;
                }
            }
        }
    }
}
