/*
 * Routes animation lifecycle callbacks to optional delegates, so callers can react to start, end,
 * repeat or cancel without writing a listener class.
 */
using System;
using Android.App;
using Android.Views.Animations;
using Java.Lang;

namespace Caldavex.Core.Droid.Custom.Listeners
{
    public class SimpleAnimatorListener : Java.Lang.Object, Animation.IAnimationListener
    {
        private readonly Action<Animation> animationCancel;
        private readonly Action<Animation> animationEnd;
        private readonly Action<Animation> animationRepeat;
        private readonly Action<Animation> animationStart;

        /// <summary>
        /// Start and end come first and must be given, though they may be null. Cancel and repeat
        /// default to null.
        /// </summary>
        public SimpleAnimatorListener(Action<Animation> animationStart,
                                        Action<Animation> animationEnd,
                                            Action<Animation> animationCancel = null,
                                                Action<Animation> animationRepeat = null)
        {
            this.animationStart = animationStart;
            this.animationEnd = animationEnd;
            this.animationRepeat = animationRepeat;
            this.animationCancel = animationCancel;
        }

        public void OnAnimationEnd(Animation animation)
        {
            // Each handler skips a null delegate without error.
            animationEnd?.Invoke(animation);
        }

        public void OnAnimationRepeat(Animation animation)
        {
            animationRepeat?.Invoke(animation);
        }

        public void OnAnimationStart(Animation animation)
        {
            animationStart?.Invoke(animation);
        }

        public void OnAnimationCancel(Animation animation)
        {
            // Runs the cancel delegate whenever this method is called.
            animationCancel?.Invoke(animation);
        }
    }
}
