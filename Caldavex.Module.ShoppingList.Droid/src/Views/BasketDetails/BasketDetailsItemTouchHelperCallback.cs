/*
 * Turns a horizontal swipe on a basket-details row into a check/uncheck toggle for that product.
 * Only rows the adapter reports as collapsed can be swiped, and long-press dragging is off. After
 * a swipe, the row is rebound through the adapter so it returns to its place. The item's flipped
 * state is then passed to the view model's UpdateProduct.
 */
using Android.Graphics;
using Android.Text;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Module.ShoppingList.ViewModels.Elements;
using Caldavex.Module.ShoppingList.ViewModels.Interfaces;

namespace Caldavex.Module.ShoppingList.Droid.Views.BasketDetails
{
    public class BasketDetailsItemTouchHelperCallback : ItemTouchHelper.Callback
    {
        private readonly ExpandedRecyclerAdapter adapter;
        private readonly IShoppingBasketDetailsViewModel viewModel;
        private readonly Paint paint;
        /// <summary>
        /// The swipe-removed color is stored in a Paint.
        /// </summary>
        public BasketDetailsItemTouchHelperCallback(Color removedColor, IShoppingBasketDetailsViewModel viewModel, ExpandedRecyclerAdapter adapter)
        {
            this.adapter = adapter;
            this.viewModel = viewModel;
            paint = new Paint
            {
                Color = removedColor
            };
        }

        public override bool IsLongPressDragEnabled => false;

        public override bool IsItemViewSwipeEnabled => true;

        public override int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            // An expanded row returns 0 and cannot be swiped, so its edit controls do not move. A
            // collapsed row can be swiped toward the start or the end, and neither direction
            // allows dragging.
            return !adapter.IsExpandedPosition(viewHolder.LayoutPosition)
                   ? MakeMovementFlags(0, ItemTouchHelper.Start | ItemTouchHelper.End)
                   : 0;
        }

        /// <summary>
        /// Moving rows is not supported, so drag-and-drop reordering never changes the list.
        /// </summary>
        public override bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target) => false;

        public override void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction)
        {
            // A swipe on a row whose item is not a ShoppingItemCellElement is ignored.
            if (!(adapter.GetItem(viewHolder.LayoutPosition) is ShoppingItemCellElement item))
                return;

            // To cancel swipe of current view, because it's bugged without it (sometimes when swiping left then layout will be deleted)
            adapter.NotifyItemChanged(viewHolder.LayoutPosition);

            // Both swipe directions do the same thing: a checked item becomes unchecked and an
            // unchecked one becomes checked.
            item.IsChecked = !item.IsChecked;
            viewModel.UpdateProduct(item);
        }

        public override void OnChildDraw(Canvas cValue, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
        {
            base.OnChildDraw(cValue, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive);
        }
    }
}
