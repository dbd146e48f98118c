/*
 * Shows the selected products as a two-column grid for ISelectedProductsViewModel. SetView
 * replaces the recycler's adapter with a SelectedProductsRecyclerAdapter, carrying over the
 * template selector, click handler and items from the adapter it replaces. Each bind runs the base
 * binding first. It then sets strike-through on the oldPrice text when the item's old price ends
 * in the ₽ sign, and removes it in every other case, including a null item.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Core.Droid.Custom.RecyclerDecorations;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Offers.ViewModels.Elements;
using Caldavex.Module.Offers.ViewModels.Goods.Interfaces;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;

namespace Caldavex.Module.Offers.Droid.Views.Goods
{
    [Register("SelectedProductsFragment")]
    public class SelectedProductsFragment : BaseFragment<ISelectedProductsViewModel>
    {
        public class SelectedProductsRecyclerAdapter : LoadOnDemandRecyclerAdapter
        {
            public SelectedProductsRecyclerAdapter() : base() { }

            public SelectedProductsRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext) { }

            /// <summary>
            /// метод добавлен, так как при оплате заказа бонусами и полной доступности товара отдельные ячейки не выделялись
            /// </summary>
            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                base.OnBindViewHolder(holder, position);
                // A null item is accepted and falls to the else branch; an item of any other type
                // throws InvalidCastException here.
                var item = (GoodsCellElement)GetItem(position);

                // The match is ordinal on the final character: "99 ₽" matches, while "99" and "99
                // ₽ " with a trailing space do not.
                if (item != null && item.OldPrice != null && item.OldPrice.EndsWith("₽", StringComparison.Ordinal))
                {
                    // Cells whose layout has no oldPrice view are skipped.
                    var view = holder.ItemView.FindViewById<TextView>(Resource.Id.oldPrice);
                    if (view != null)
                    {
                        // Recycled cells keep this flag until it is removed below.
                        view.PaintFlags |= Android.Graphics.PaintFlags.StrikeThruText;
                    }
                }
                else
                {
                    var oldPriceView = holder.ItemView.FindViewById<TextView>(Resource.Id.oldPrice);
                    if (oldPriceView != null)
                    {
                        // Removes only the strike-through bit and keeps any other flags.
                        oldPriceView.PaintFlags &= ~Android.Graphics.PaintFlags.StrikeThruText;
                    }
                }
            }
        }

        protected override int FragmentId => Resource.Layout.selected_products_view;

        public SelectedProductsFragment()
        {
        }

        protected SelectedProductsFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void SetView(View view)
        {
            base.SetView(view);

            var goodsRecycler = view.FindViewById<RecyclerEmptyView>(Resource.Id.selected_products_recycler_view);

            // Values are taken once from the current adapter. The casts throw InvalidCastException
            // unless the recycler is an MvxRecyclerView with an MvxRecyclerAdapter.
            var goodsRecyclerAdapter = new SelectedProductsRecyclerAdapter((IMvxAndroidBindingContext)BindingContext)
            {
                ItemTemplateSelector = ((MvvmCross.DroidX.RecyclerView.MvxRecyclerAdapter)((MvvmCross.DroidX.RecyclerView.MvxRecyclerView)goodsRecycler).Adapter).ItemTemplateSelector,
                ItemClick = ((MvvmCross.DroidX.RecyclerView.MvxRecyclerAdapter)((MvvmCross.DroidX.RecyclerView.MvxRecyclerView)goodsRecycler).Adapter).ItemClick,
                ItemsSource = ((MvvmCross.DroidX.RecyclerView.MvxRecyclerAdapter)((MvvmCross.DroidX.RecyclerView.MvxRecyclerView)goodsRecycler).Adapter).ItemsSource
            };

            var decoration = new GridSpacingItemDecoration(2, 0, true)
            { EqualSpace = true };
            // Two spans make two columns, matching the 2 given to the decoration.
            var gridLayoutManager = new GridLayoutManager(Activity, 2);
            goodsRecycler.SetLayoutManager(gridLayoutManager);
            goodsRecycler.AddItemDecoration(decoration);
            // The new adapter takes the place of the one read above.
            goodsRecycler.SetAdapter(goodsRecyclerAdapter);
        }
    }
}
