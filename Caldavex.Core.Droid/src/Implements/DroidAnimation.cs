/*
 * Holds a shared animation duration of 300 ms and a helper that turns an arrow view half a turn,
 * from 0 to 180 degrees when opening and from 180 to 360 when closing, with ease-in-out timing.
 */
using Android.Animation;
using Android.Views;
using Android.Views.Animations;

namespace Caldavex.Core.Droid.Implements
{
    public static class DroidAnimation
    {
        public static int DefaultTimeAnimation { get; set; } = 300;

        public static void RotateArrow(View arrowImage, bool isOpen)
        {

            var animator = ObjectAnimator.OfFloat(
                arrowImage, "rotation", isOpen ? 0 : 180, isOpen ? 180 : 360);
            animator.SetDuration(DefaultTimeAnimation);
            animator.SetInterpolator(new AccelerateDecelerateInterpolator());
            animator.Start();
        }
    }
}
