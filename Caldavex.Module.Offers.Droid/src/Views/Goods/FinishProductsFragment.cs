/*
 * Shows the final two-column grid of products for IFinishProductsViewModel and adds one toolbar
 * action. SetView swaps the recycler's adapter for a FinishProductsRecyclerAdapter, seeded with
 * the template selector, click handler and items of the adapter it replaces. That adapter strikes
 * through old prices ending in the ₽ sign and clears the flag otherwise. The toolbar item is
 * created in OnCreateOptionsMenu and kept in a field. OnOptionsItemSelected recognises it by
 * reference and runs the view model's drop-down command.
 */
using Android.Runtime;
using Android.Util;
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
    [Register("FinishProductsFragment")]
    public class FinishProductsFragment : BaseFragment<IFinishProductsViewModel>
    {
        public class FinishProductsRecyclerAdapter : LoadOnDemandRecyclerAdapter
        {
            public FinishProductsRecyclerAdapter() : base() { }

            public FinishProductsRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext) { }

            /// <summary>
            /// метод добавлен, так как при оплате заказа бонусами и полной доступности товара отдельные ячейки не выделялись
            /// </summary>
            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                base.OnBindViewHolder(holder, position);
                // A null item leads to the else branch; an item that is not a GoodsCellElement
                // makes this cast throw.
                var item = (GoodsCellElement)GetItem(position);

                // The flag is added here for matching prices and cleared otherwise.
                if (item != null && item.OldPrice != null && item.OldPrice.EndsWith("₽", StringComparison.Ordinal))
                {
                    // When the cell's layout has no oldPrice view, nothing is changed for that
                    // cell.
                    var view = holder.ItemView.FindViewById<TextView>(Resource.Id.oldPrice);
                    if (view != null)
                    {
                        view.PaintFlags |= Android.Graphics.PaintFlags.StrikeThruText;
                    }
                }
                else
                {
                    var oldPriceView = holder.ItemView.FindViewById<TextView>(Resource.Id.oldPrice);
                    if (oldPriceView != null)
                    {
                        // Removing the bit this way keeps any other paint flags set on the view.
                        oldPriceView.PaintFlags &= ~Android.Graphics.PaintFlags.StrikeThruText;
                    }
                }
            }
        }

        protected override int FragmentId => Resource.Layout.finish_products_view;

        /// <summary>
        /// Holds the item added in OnCreateOptionsMenu so OnOptionsItemSelected can tell it apart
        /// from other menu items by reference.
        /// </summary>
        private IMenuItem _dropDownMenuItem;

        public FinishProductsFragment()
        {
        }

        protected FinishProductsFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void SetView(View view)
        {
            base.SetView(view);

            var goodsRecycler = view.FindViewById<RecyclerEmptyView>(Resource.Id.finish_products_recycler_view);

            // Selector, click handler and items are copied once from the recycler's current
            // adapter. The casts throw InvalidCastException unless the recycler is an
            // MvxRecyclerView holding an MvxRecyclerAdapter.
            var goodsRecyclerAdapter = new FinishProductsRecyclerAdapter((IMvxAndroidBindingContext)BindingContext)
            {
                ItemTemplateSelector = ((MvvmCross.DroidX.RecyclerView.MvxRecyclerAdapter)((MvvmCross.DroidX.RecyclerView.MvxRecyclerView)goodsRecycler).Adapter).ItemTemplateSelector,
                ItemClick = ((MvvmCross.DroidX.RecyclerView.MvxRecyclerAdapter)((MvvmCross.DroidX.RecyclerView.MvxRecyclerView)goodsRecycler).Adapter).ItemClick,
                ItemsSource = ((MvvmCross.DroidX.RecyclerView.MvxRecyclerAdapter)((MvvmCross.DroidX.RecyclerView.MvxRecyclerView)goodsRecycler).Adapter).ItemsSource
            };

            var decoration = new GridSpacingItemDecoration(2, 0, true)
            { EqualSpace = true };
            // Span count 2 gives two columns, the same count passed to the decoration above.
            var gridLayoutManager = new GridLayoutManager(Activity, 2);
            goodsRecycler.SetLayoutManager(gridLayoutManager);
            goodsRecycler.AddItemDecoration(decoration);
            goodsRecycler.SetAdapter(goodsRecyclerAdapter);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            _dropDownMenuItem = menu.Add("");
            // ConfigureMenuItem works on _dropDownMenuItem, so the field must be assigned before
            // this call.
            ConfigureMenuItem(_dropDownMenuItem);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        protected virtual void ConfigureMenuItem(IMenuItem menuItem)
        {
            // IfRoom shows the item in the app bar when space allows and moves it to the overflow
            // menu otherwise.
            _dropDownMenuItem.SetShowAsAction(ShowAsAction.IfRoom);

            using (var typedvalueattr = new TypedValue())
            {
                // With resolveRefs true, theme references are followed to the final resource id.
                // If the theme does not define the attribute, the call returns false and the item
                // stays without an icon.
                if (Context.Theme.ResolveAttribute(Resource.Attribute.belsazo_ic_offers_drop_down_menu, typedvalueattr, true))
                {
                    _dropDownMenuItem.SetIcon(typedvalueattr.ResourceId);
                }
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Any other item is passed to the base handler.
            if (!ReferenceEquals(item, _dropDownMenuItem)) return base.OnOptionsItemSelected(item);

            // If the command is null, nothing runs, but the selection is still reported as
            // handled.
            ViewModel.ShowDropDownMenuCommand?.Execute();

            return true;
        }
    }
}
