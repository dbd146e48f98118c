/*
 * Adapter for a basket's product rows. Each row can expand into an editor with count, weight and
 * save controls. It creates BasketDetailsViewHolder instances and passes each one a callback that
 * cycles the weight unit shown on its button. When a row is bound, it sets which controls are
 * visible from the row's expanded state and the item's checked state. It also clears edit focus
 * left over from the previous bind.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Module.ShoppingList.ViewModels.Elements;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System;

namespace Caldavex.Module.ShoppingList.Droid.Views.BasketDetails
{
    public class BasketDetailsRecyclerAdapter : ExpandedRecyclerAdapter
    {
        /// <summary>
        /// Holds the holder from the most recent bind, so its count field can lose focus before the
        /// next bind.
        /// </summary>
        private BasketDetailsViewHolder PreviousViewHolder { get; set; }

        public BasketDetailsRecyclerAdapter(RecyclerView recyclerView, IMvxAndroidBindingContext bindingContext) : base(recyclerView, bindingContext)
        {
            this.ItemTemplateSelector = new BasketDetailsTemplateSelector();
        }

        /// <summary>
        /// The adapter's data context is cast to the concrete details view model. This throws if
        /// the fragment is bound to any other type.
        /// </summary>
        protected ShoppingBasketDetailsViewModel ViewModel => (ShoppingBasketDetailsViewModel)((MvvmCross.Base.IMvxDataConsumer)BindingContext).DataContext;

        protected override ExpandedRecyclerViewHolder GetExpandedRecyclerViewHolder(View itemView, IMvxAndroidBindingContext context, Action<object, int> onChangeExpandStateFunc) =>
            new BasketDetailsViewHolder(itemView, context, onChangeExpandStateFunc, OnSwitchToNextWeightType);

        /// <summary>
        /// Focus is cleared on the previous holder first, before base binding replaces row
        /// contents.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (PreviousViewHolder != null)
            {
                PreviousViewHolder.CountEditText.ClearFocus();
                PreviousViewHolder = null;
            }

            base.OnBindViewHolder(holder, position);

            var isExpanded = IsExpandedPosition(position);
            var viewHolder = (BasketDetailsViewHolder)holder;
            var item = (ShoppingItemCellElement)GetItem(position);

            // Save appears only on an expanded row. The count label is hidden when the row is
            // expanded, where the edit field takes its place, or when the item is checked. For
            // example, a collapsed unchecked row shows the count, and a collapsed checked row does
            // not.
            viewHolder.SaveButton.Visibility = isExpanded ? ViewStates.Visible : ViewStates.Gone;
            viewHolder.CountTextView.Visibility = (item.IsChecked || isExpanded) ? ViewStates.Gone : ViewStates.Visible;
            viewHolder.CountEditText.ClearFocus();

            // PreviousViewHolder was set to null just above when it was set, so after each bind it
            // points to the holder just bound.
            if (PreviousViewHolder == null)
                PreviousViewHolder = viewHolder;
        }

        protected override View GetExpandView(RecyclerView.ViewHolder holder, int position) => ((BasketDetailsViewHolder)holder).ExpandableView;

        /// <summary>
        /// The button's current text is the only record of the selected weight. The selector maps
        /// it to the next weight, and ToWeightString turns that back into the new button text.
        /// </summary>
        protected void OnSwitchToNextWeightType(BasketDetailsViewHolder holder)
        {
            holder.WeightButton.Text = ViewModel.ShoppingProductSwitchWeightTypeSelector.SwitchToNextWeight(holder.WeightButton.Text).ToWeightString();
        }
    }
}
