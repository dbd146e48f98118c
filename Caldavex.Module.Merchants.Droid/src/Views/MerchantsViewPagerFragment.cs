/*
 * Hosts the merchants sub-views in a tabbed view pager, with a search menu action and a filter
 * bottom sheet toggled by a floating button. SetView runs after the base setup and places two
 * commands on the view model. One lets the view model switch tabs; the other opens a merchant's
 * details. The bottom sheet starts hidden and each button tap flips its state.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Google.Android.Material.BottomSheet;
using Google.Android.Material.FloatingActionButton;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Merchants.ViewModels;
using Caldavex.Module.Merchants.ViewModels.Interfaces;
using View = Android.Views.View;

namespace Caldavex.Module.Merchants.Droid.Views
{
    [Register("MerchantsViewPagerFragment")]
    [MvxViewFor(typeof(MerchantsPageViewModel))]
    public class MerchantsViewPagerFragment : BaseTabsHostFragment<IMerchantsPageViewModel>
    {
        protected override int FragmentId => Resource.Layout.merchants_viewpager_view;
        protected override int ViewPagerId => Resource.Id.merchants_list_viewpager;
        protected override int? TabsId => Resource.Id.merchants_list_tabs;
        protected override int? TabsLayoutId => Resource.Layout._merge_merchants_tabs;
        protected override int MenuId => Resource.Menu.merchants_menu;

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Search opens only when the list has items; otherwise the base handler gets the menu
            // item.
            if (item.ItemId == Resource.Id.merchants_search_button && !ViewModel.ListViewItemsEmpty)
            {
                ViewModel.ShowSearchCommand?.Execute();
                return true;
            }
            
            return base.OnOptionsItemSelected(item);
        }

        protected override void SetView(View? view)
        {
            base.SetView(view);
            
            // A null context is ignored. The tab change is posted to the UI thread so the pager is
            // only moved there, using the sub view model's Index as the page position.
            ViewModel.SelectedViewModelCommand = new MvxCommand<IMerchantsSubViewModel>(context =>
            {
                if (context == null)
                    return;

                Activity.RunOnUiThread(() =>
                {
                    ViewPager?.SetCurrentItem(context.Index, true);
                });
            });
            ViewModel.ShowMerchantOnMapCommand = new MvxCommand<MerchantViewModel>(async item =>
            {
                // An async details command is awaited; any other command runs synchronously.
                if (item.OpenDetailsCommand is IMvxAsyncCommand openDetailsCommand)
                    await openDetailsCommand.ExecuteAsync(item);
                else
                    item.OpenDetailsCommand?.Execute(item);
            });

            var bottomSheet = view?.FindViewById<LinearLayout>(Resource.Id.merchants_viewpager_filters);
            var filterFloatingActionButton = view?.FindViewById<FloatingActionButton>(Resource.Id.merchants_viewpager_filter_floating_action_button);
            // The sheet and button are set up only when both exist in the inflated layout.
            if (bottomSheet != null && filterFloatingActionButton != null)
            {
                var bottomSheetBehavior = BottomSheetBehavior.From(bottomSheet);
                bottomSheetBehavior.State = BottomSheetBehavior.StateHidden;
                filterFloatingActionButton.Click += (o, s) =>
                {
                    // A hidden sheet becomes collapsed; any other state, including expanded,
                    // becomes hidden.
                    bottomSheetBehavior.State = (bottomSheetBehavior.State == BottomSheetBehavior.StateHidden)
                        ? BottomSheetBehavior.StateCollapsed
                        : BottomSheetBehavior.StateHidden;
                };
            }
        }
    }
}
