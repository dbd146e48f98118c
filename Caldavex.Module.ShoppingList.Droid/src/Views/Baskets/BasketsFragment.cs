/*
 * Shows the list of shopping baskets with an options menu for adding one. SetView builds a
 * RecyclerEmptyView with loader and empty views, then attaches an adapter bound to the view
 * model's Items and ItemClickCommand. The add menu item runs NewBasketCommand and scrolls back to
 * the first row.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Extensions;
using Caldavex.Module.ShoppingList.ViewModels;
using Caldavex.Module.ShoppingList.ViewModels.Interfaces;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;

namespace Caldavex.Module.ShoppingList.Droid.Views.Baskets
{
    [MvxViewFor(typeof(ShoppingBasketsViewModel))]
    [Register("BasketsFragment")]
    public class BasketsFragment : BaseFragment<IShoppingBasketsViewModel>
    {
        /// <summary>
        /// Kept as a field so OnOptionsItemSelected can scroll the list after a basket is added.
        /// </summary>
        private RecyclerView recyclerView;

        protected override int FragmentId => Resource.Layout.baskets_view;

        protected override int MenuId => Resource.Menu.baskets_menu;

        protected override void SetView(View view)
        {
            base.SetView(view);

            recyclerView = CreateRecyclerView(view);
            var adapter = CreateRecyclerViewAdapter(recyclerView);
            recyclerView.SetAdapter(adapter);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Only the add item is handled here, and it returns true to consume the click. Every
            // other menu item goes to the base implementation.
            if (item.ItemId == Resource.Id.baskets_menu_add_item)
            {
                ViewModel?.NewBasketCommand?.Execute();
                recyclerView.ScrollToPosition(0);
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        protected virtual RecyclerView CreateRecyclerView(View view)
        {
            var recyclerView = view.FindViewById<RecyclerEmptyView>(Resource.Id.baskets_recycler_view);
            recyclerView.LoaderView = view.FindViewById<ProgressBar>(Resource.Id.baskets_loader_progressbar);
            recyclerView.EmptyView = view.FindViewById<TextView>(Resource.Id.baskets_empty_textview);
            // A DefaultItemAnimator animates rows as baskets are added or removed.
            recyclerView.SetItemAnimator(new DefaultItemAnimator());

            return recyclerView;
        }

        protected virtual RecyclerView.Adapter CreateRecyclerViewAdapter(RecyclerView recyclerView)
        {
            var adapter = new BasketsRecyclerAdapter((IMvxAndroidBindingContext)BindingContext);
            // Both the row source and the row tap command are bound from the view model, so
            // tapping a basket runs ItemClickCommand with that basket.
            this.AddBindings(adapter, "ItemsSource Items; ItemClick ItemClickCommand");

            return adapter;
        }
    }
}
