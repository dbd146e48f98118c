/*
 * Holder for one product row in a basket's details list. It finds its child views lazily and wires
 * the row's buttons to the bound ShoppingItemCellElement. The count and weight being edited live
 * in the edit field and button text until Save copies them into the item and runs its SaveCommand.
 * A delayed binding ties IsDeleted to the item's IsChecked, which fades the product name and
 * blocks expansion for checked items.
 */
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Module.ShoppingList.ViewModels.Elements;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System;

namespace Caldavex.Module.ShoppingList.Droid.Views.BasketDetails
{
    public class BasketDetailsViewHolder : ExpandedRecyclerAdapter.ExpandedRecyclerViewHolder
    {
        private TextView productTextView, countTextView;
        private LinearLayout expandableView;
        private Button weightButton, plusOneButton, minusOneButton, saveButton, removeButton;
        private EditText countEditText;
        private bool isDeleted = false;

        public BasketDetailsViewHolder(View itemView, IMvxAndroidBindingContext context, Action<object, int> onChangeExpandStateFunc, Action<BasketDetailsViewHolder> onSwitchToNextWeightType) : base(itemView, context, onChangeExpandStateFunc)
        {
            this.onSwitchToNextWeightType = onSwitchToNextWeightType;
            // Save copies the typed count into the item only if it parses as a double in the
            // current culture. Otherwise the old count is kept. It then copies the weight text,
            // runs the save command and reports this row to the expand-state callback.
            this.SaveButton.Click += delegate
            {
                if (Double.TryParse(CountEditText.Text, out var res))
                {
                    ViewModel.Count = res;
                }

                CountEditText.ClearFocus();
                ViewModel.WeightString = WeightButton.Text;
                ViewModel.SaveCommand?.Execute(ViewModel);
                onChangeExpandStateFunc?.Invoke(DataContext, LayoutPosition);
            };
            this.PlusOneButton.Click += delegate
            {
                // The plus and minus buttons only change the edit field's text, by +1 or -1
                // through the item's helpers. The item itself is not changed until Save. If there
                // is no bound item, the field is set to null.
                CountEditText.Text = ViewModel?.PlusOneCount(CountEditText.Text, 1).ToString();
            };
            this.MinusOneButton.Click += delegate
            {
                CountEditText.Text = ViewModel?.MinusOneCount(CountEditText.Text, -1).ToString();
            };
            // Weight switching is done by the adapter's callback, which rewrites this holder's
            // WeightButton text.
            this.WeightButton.Click += delegate
            {
                this.onSwitchToNextWeightType?.Invoke(this);
            };
            this.RemoveButton.Click += delegate
            {
                ViewModel.RemoveCommand?.Execute(ViewModel);
            };

            // The binding is deferred until the holder has a data context. After that, every
            // change to the item's IsChecked sets IsDeleted.
            this.DelayBind(() =>
            {
                var bindingSet = this.CreateBindingSet<BasketDetailsViewHolder, ShoppingItemCellElement>();

                bindingSet.Bind(this).For(v => v.IsDeleted).To(vm => vm.IsChecked);

                bindingSet.Apply();
            });
        }

        private readonly Action<BasketDetailsViewHolder> onSwitchToNextWeightType;

        /// <summary>
        /// Each view property looks up its view once by id and caches it in the matching field for
        /// later calls.
        /// </summary>
        public TextView ProductTextView => productTextView ?? (productTextView = ItemView.FindViewById<TextView>(Resource.Id.basket_details_item_product_text_view));

        public TextView CountTextView => countTextView ?? (countTextView = ItemView.FindViewById<TextView>(Resource.Id.basket_details_item_count_text_view));

        public LinearLayout ExpandableView => expandableView ?? (expandableView = ItemView.FindViewById<LinearLayout>(Resource.Id.basket_details_item_expand_view));

        public Button WeightButton => weightButton ?? (weightButton = ItemView.FindViewById<Button>(Resource.Id.basket_details_item_weight_type_button));

        public Button PlusOneButton => plusOneButton ?? (plusOneButton = ItemView.FindViewById<Button>(Resource.Id.basket_details_item_plus_one_button));

        public Button MinusOneButton => minusOneButton ?? (minusOneButton = ItemView.FindViewById<Button>(Resource.Id.basket_details_item_minus_one_button));

        public Button SaveButton => saveButton ?? (saveButton = ItemView.FindViewById<Button>(Resource.Id.basket_details_item_save_button));

        public Button RemoveButton => removeButton ?? (removeButton = ItemView.FindViewById<Button>(Resource.Id.basket_details_item_remove_button));

        public EditText CountEditText => countEditText ?? (countEditText = ItemView.FindViewById<EditText>(Resource.Id.basket_details_item_count_edit_text));

        public bool IsDeleted
        {
            get => isDeleted;
            // A checked item's product name is drawn at 30% opacity. An unchecked one is fully
            // opaque.
            set
            {
                isDeleted = value;
                ProductTextView.Alpha = value ? 0.3f : 1;
            }
        }

        public ShoppingItemCellElement ViewModel => (ShoppingItemCellElement)DataContext;

        /// <summary>
        /// Checked items cannot be expanded for editing.
        /// </summary>
        protected override bool CanExpandView => !IsDeleted;
    }
}
