/*
 * A TextView that draws underlined text from construction onward. Every constructor, including the
 * JNI handle one, calls Init, which adds the underline paint flag.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Caldavex.Core.Droid.Custom.Views
{
    [Register("caldavex.ui.android.UnderlineTextView")]
    public class UnderlineTextView : TextView
    {
        public UnderlineTextView(Context context) : base(context)
        {
            Init();
        }

        public UnderlineTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(attrs);
        }

        public UnderlineTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init(attrs);
        }

        protected UnderlineTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        void Init(IAttributeSet attrs = null)
        {
            // OR-ing keeps any flags already set on the paint instead of replacing them.
            PaintFlags = PaintFlags | PaintFlags.UnderlineText;
        }
    }
}
