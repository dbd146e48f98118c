/*
 * Shows a two-column grid of products for IChooseProductsViewModel. After the base fragment sets
 * up the view, SetView replaces the recycler's adapter with a ChooseProductsRecyclerAdapter. The
 * new adapter takes over the template selector, click handler and items of the adapter already on
 * the recycler. Each bind runs the normal binding first, then adds or removes strike-through on
 * the cell's old price depending on how that price string ends, so a reused cell never keeps a
 * flag from its previous item.
 */
using Android.Content;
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
using Caldavex.Module.Offers.ViewModels.Goods;
using Caldavex.Module.Offers.ViewModels.Goods.Interfaces;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;

namespace Caldavex.Module.Offers.Droid.Views.Goods
{
    [Register("ChooseProductsFragment")]
    public class ChooseProductsFragment : BaseFragment<IChooseProductsViewModel>
    {
        public class ChooseProductsRecyclerAdapter : LoadOnDemandRecyclerAdapter
        {
            IChooseProductsViewModel _viewModel { get; set; }
            public ChooseProductsRecyclerAdapter(IChooseProductsViewModel viewmodel) : base()
            {
                _viewModel = viewmodel;
            }

            public ChooseProductsRecyclerAdapter(IChooseProductsViewModel viewmodel, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
            {
                _viewModel = viewmodel;
            }

            /// <summary>
            /// метод добавлен, так как при оплате заказа бонусами и полной доступности товара отдельные ячейки не выделялись
            /// </summary>
            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                base.OnBindViewHolder(holder, position);
                // Direct cast: a null item passes through and is handled by the else branch, but
                // an item of another type throws InvalidCastException.
                var item = (GoodsCellElement)GetItem(position);

                // Ordinal compares characters exactly, regardless of culture. For example, "150 ₽"
                // gets strike-through, while "150", "150 ₽ " with a trailing space, or null take
                // the else branch.
                if (item != null && item.OldPrice != null && item.OldPrice.EndsWith("₽", StringComparison.Ordinal))
                {
                    // If the cell's layout has no oldPrice view, the cell is left as it is.
                    var view = holder.ItemView.FindViewById<TextView>(Resource.Id.oldPrice);
                    if (view != null)
                    {
                        // Recycled holders keep their paint flags, so the flag is cleared below
                        // when a reused cell is bound to an item that does not match.
                        view.PaintFlags |= Android.Graphics.PaintFlags.StrikeThruText;
                    }
                }
                else
                {
                    var view = holder.ItemView.FindViewById<TextView>(Resource.Id.oldPrice);
                    if (view != null)
                    {
                        // Clears only the strike-through bit and leaves the view's other paint
                        // flags unchanged.
                        view.PaintFlags &= ~Android.Graphics.PaintFlags.StrikeThruText;
                    }
                }
            }
        }

        protected override int FragmentId => Resource.Layout.choose_products_view;

        public ChooseProductsFragment()
        {
        }

        protected ChooseProductsFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void SetView(View view)
        {
            base.SetView(view);

            var goodsRecycler = view.FindViewById<RecyclerEmptyView>(Resource.Id.choose_products_recycler_view);

            // The three values are copied once from the adapter the recycler holds now. The casts
            // require the recycler to be an MvxRecyclerView holding an MvxRecyclerAdapter;
            // otherwise an InvalidCastException is thrown.
            var goodsRecyclerAdapter = new ChooseProductsRecyclerAdapter(ViewModel, (IMvxAndroidBindingContext)BindingContext)
            {
                ItemTemplateSelector = ((MvvmCross.DroidX.RecyclerView.MvxRecyclerAdapter)((MvvmCross.DroidX.RecyclerView.MvxRecyclerView)goodsRecycler).Adapter).ItemTemplateSelector,
                ItemClick = ((MvvmCross.DroidX.RecyclerView.MvxRecyclerAdapter)((MvvmCross.DroidX.RecyclerView.MvxRecyclerView)goodsRecycler).Adapter).ItemClick,
                ItemsSource = ((MvvmCross.DroidX.RecyclerView.MvxRecyclerAdapter)((MvvmCross.DroidX.RecyclerView.MvxRecyclerView)goodsRecycler).Adapter).ItemsSource
            };

            var decoration = new GridSpacingItemDecoration(2, 0, true)
            { EqualSpace = true };
            // Span count 2 lays items out in two columns; the decoration above is created with the
            // same 2.
            var gridLayoutManager = new GridLayoutManager(Activity, 2);
            goodsRecycler.SetLayoutManager(gridLayoutManager);
            goodsRecycler.AddItemDecoration(decoration);
            // Setting the new adapter replaces the one the values were copied from.
            goodsRecycler.SetAdapter(goodsRecyclerAdapter);
        }
    }
}
