/*
 * Raises LoadMoreEvent when the user scrolls down close to the end of a list, at most once per
 * drag gesture.
 */
using System;
using AndroidX.RecyclerView.Widget;

namespace Caldavex.Core.Droid.Custom.Listeners
{
    public class RecyclerViewLoadMoreOnScrollListener : RecyclerView.OnScrollListener
    {
        /// <summary>
        /// Starts true so the first qualifying scroll can fire. It is cleared after each event and
        /// set again only when a new drag begins.
        /// </summary>
        private bool userScrolled = true;

        public int PreloadOffset { get; set; } = 2;

        public event EventHandler LoadMoreEvent;

        public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
        {
            base.OnScrollStateChanged(recyclerView, newState);

            if (newState == RecyclerView.ScrollStateDragging)
            {
                userScrolled = true;
            }
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);

            // Upward scrolls, where dy is negative, never trigger loading.
            if (!userScrolled || !AllElementsAreVisibleOrLastElementReached(recyclerView) || dy < 0)
                return;

            userScrolled = false;
            LoadMoreEvent?.Invoke(this, null);
        }

        private bool AllElementsAreVisibleOrLastElementReached(RecyclerView recyclerView)
        {
            // The layout manager must be a LinearLayoutManager or a subclass of it, otherwise this
            // cast throws.
            LinearLayoutManager layoutManager = (LinearLayoutManager)recyclerView.GetLayoutManager();
            int lastCompletelyVisibleItemPosition = layoutManager.FindLastCompletelyVisibleItemPosition();

            // With 20 items and item 18 the last fully visible, 20 - 18 = 2 is within the default
            // offset of 2, so loading starts. If no item is fully visible, the position is -1.
            return layoutManager.ItemCount - lastCompletelyVisibleItemPosition <= PreloadOffset;
        }
    }
}
