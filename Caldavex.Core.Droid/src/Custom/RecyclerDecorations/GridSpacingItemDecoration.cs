/*
 * Computes per-cell spacing for a grid. Each item's column is its adapter position modulo
 * spanCount, which assumes every item takes exactly one span. Spacing is in pixels, and the dp
 * constructor converts first. includeEdge adds spacing at the outer edges; otherwise only the gaps
 * between cells are spaced.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using static Caldavex.Core.Droid.Extensions.Converters;

namespace Caldavex.Core.Droid.Custom.RecyclerDecorations
{
    public class GridSpacingItemDecoration : RecyclerView.ItemDecoration
    {
        private readonly int spanCount;
        private readonly int spacing;
        private readonly bool includeEdge;

        public GridSpacingItemDecoration(Context context, int spanCount, int spacingDp, bool includeEdge)
            : this(spanCount, (int)DpToPx(context, spacingDp), includeEdge)
        {
        }

        public GridSpacingItemDecoration(int spanCount, int spacingPx, bool includeEdge)
        {
            this.spacing = spacingPx;
            this.spanCount = spanCount;
            this.includeEdge = includeEdge;
        }

        /// <summary>
        /// Only used with includeEdge; it splits horizontal spacing so outer edges and inner gaps
        /// come out equal.
        /// </summary>
        public bool EqualSpace { get; set; }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            int position = parent.GetChildAdapterPosition(view);
            int column = position % spanCount;

            if (includeEdge)
            {
                if (EqualSpace)
                {
                    // Example: 3 columns, spacing 30. Column 0 gets 30/10, column 1 gets 20/20 and
                    // column 2 gets 10/30, so every gap and edge is 30.
                    outRect.Left = spacing - column * spacing / spanCount;
                    outRect.Right = (column + 1) * spacing / spanCount;
                }
                else
                {
                    // Every cell gets full spacing on both sides, so inner gaps are twice the
                    // outer edges.
                    outRect.Left = spacing;
                    outRect.Right = spacing;
                }

                // Only the first row gets top spacing; every row gets bottom spacing.
                if (position < spanCount)
                {
                    outRect.Top = spacing;
                }
                outRect.Bottom = spacing;
            }
            else
            {
                // Example: 3 columns, spacing 30. Left/right are 0/20, 10/10 and 20/0, so each
                // inner gap is 30 and the outer edges are 0.
                outRect.Left = column * spacing / spanCount;
                outRect.Right = spacing - (column + 1) * spacing / spanCount;
                if (position >= spanCount)
                {
                    outRect.Top = spacing;
                }
            }
        }
    }
}
