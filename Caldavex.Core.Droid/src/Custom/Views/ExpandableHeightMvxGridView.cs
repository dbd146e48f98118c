/*
 * Grid view that, while IsExpanded is true, measures against a fixed AtMost height bound instead
 * of the parent's height constraint. This lets it grow to fit its rows rather than scrolling
 * inside a fixed box.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Caldavex.Core.Droid.Custom.Views {
    [Register("caldavex.ui.android.ExpandableHeightMvxGridView")]
    public class ExpandableHeightMvxGridView : MvxGridView {
        /// <summary>
        /// Defaults to true. The auto-property setter does not request a new layout by itself.
        /// </summary>
        public bool IsExpanded { get; set; } = true;

        public ExpandableHeightMvxGridView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        public ExpandableHeightMvxGridView(Context context, IAttributeSet attrs, IMvxAdapter adapter) : base(context, attrs, adapter) {
        }

        public ExpandableHeightMvxGridView(Context context, IAttributeSet attrs) : base(context, attrs) {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) {
            if (!IsExpanded) {
                base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
                return;
            }

            // Only the height spec is replaced, using the fixed literal bound with AtMost mode;
            // the width spec still comes from the parent.
            var expandSpec = MeasureSpec.MakeMeasureSpec(16777215, MeasureSpecMode.AtMost);
            base.OnMeasure(widthMeasureSpec, expandSpec);
        }
    }
}
