/*
 * Adds gaps between the items of a linear list in either orientation. The first item gets spacing
 * only on its trailing side, the last only on its leading side, and the others on both. As a
 * result every gap between neighbours is twice the spacing and the list's outer edges get none.
 * Spacing is stored in pixels; the dp constructors convert first.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using static Caldavex.Core.Droid.Extensions.Converters;

namespace Caldavex.Core.Droid.Custom.RecyclerDecorations
{
    public class LinearSpacingItemDecoration : RecyclerView.ItemDecoration
    {
        private readonly int spacing;
        /// <summary>
        /// Compared only against RecyclerView.Horizontal, so any other value is laid out as
        /// vertical.
        /// </summary>
        private readonly int orientation;

        /// <summary>
        /// Spacing along a vertical list.
        /// </summary>
        public LinearSpacingItemDecoration(Context context, int spacingDp)
            : this(context, spacingDp, RecyclerView.Vertical)
        {
        }

        /// <summary>
        /// Converts the dp spacing to pixels for the current display before delegating.
        /// </summary>
        public LinearSpacingItemDecoration(Context context, int spacingDp, int orientation)
            : this((int)DpToPx(context, spacingDp), orientation)
        {
        }

        public LinearSpacingItemDecoration(int spacingPx, int orientation)
        {
            this.spacing = spacingPx;
            this.orientation = orientation;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            if (orientation == RecyclerView.Horizontal)
            {
                HorizontalGetItemOffsets(outRect, view, parent, state);
            }
            else
            {
                VerticalGetItemOffsets(outRect, view, parent, state);
            }
        }

        private void HorizontalGetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            int position = parent.GetChildAdapterPosition(view);
            // Position 0 is checked first, so a list with a single item gets only right spacing.
            if (position == 0)
            {
                // Example: with spacing 8 and three items, the offsets are 0/8, 8/8 and 8/0,
                // giving 16 between each pair.
                outRect.Right = spacing;
            }
            else if (position == parent.GetAdapter().ItemCount - 1)
            {
                // The last item gets only left spacing, so the list's right end has no outer gap.
                outRect.Left = spacing;
            }
            else
            {
                outRect.Left = spacing;
                outRect.Right = spacing;
            }
        }

        private void VerticalGetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            int position = parent.GetChildAdapterPosition(view);

            // Mirrors the horizontal rule on the vertical axis: the first row gets only bottom
            // spacing and the last only top.
            if (position == 0)
            {
                outRect.Bottom = spacing;
            }
            else if (position == parent.GetAdapter().ItemCount - 1)
            {
                // The last row gets only top spacing, so there is no gap after the list's final
                // row.
                outRect.Top = spacing;
            }
            else
            {
                // Middle rows get spacing above and below, so adjacent rows end up twice the
                // spacing apart.
                outRect.Top = spacing;
                outRect.Bottom = spacing;
            }
        }
    }
}
