/*
 * Drives the merchant list sheet: the search field, the scope tabs, the filter row and the
 * RecyclerView under them. Typing writes ViewModel.SearchQuery and resets the scope to All.
 * Picking a tab sets the scope. Each scope change runs UpdateAdapters, which shows the suggestion
 * adapter for an empty query in a specific scope and the merchant list otherwise. Focusing the
 * field expands the sheet; cancelling clears the query, hides the keyboard and uses
 * KeyboardVisibilityListener to bring the sheet back to half.
 */
using System.Linq;
using Xamarin.Essentials;
using AndroidX.RecyclerView.Widget;
using Com.Google.Maps.Android.Clustering;
using Google.Android.Material.BottomSheet;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using Caldavex.Module.MerchantsV2.ViewModels;
using Caldavex.Module.MerchantsV2.Models;
using Google.Android.Material.Tabs;
using Caldavex.Core.Droid.Implements;
using AndroidX.Core.Content;
using Android.Views.InputMethods;
using MvvmCross;
using Caldavex.Module.MerchantsV2.Configs;
using Caldavex.Core.Extensions;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core;
using Google.Android.Material.TextField;

namespace Caldavex.Module.MerchantsV2.Droid.Views
{
    public partial class MerchantsFragment
    {
        #region Controls

        protected LinearLayout BottomSheetCardView { get; set; }
        protected BottomSheetBehavior BottomSheetBehavior { get; set; }

        protected View OfferHeaderHolder { get; set; }
        protected View MerchantsHeaderHolder { get; set; }

        protected TextView OfferLabel { get; set; }

        protected Caldavex.Core.Droid.Custom.Views.RecyclerViews.RecyclerEmptyView RecyclerView { get; set; }

        protected EditText SearchField { get; set; }
        protected TextView SearchCancelButton { get; set; }
        protected ImageView SearchClearButton { get; set; }
        protected RecyclerView FilterCollection { get; set; }
        protected TabLayout SearchTabs { get; set; }
        #endregion

        #region Internal properties
        protected MerchantsV2Config Config { get; set; }
        private MerchantsSearchRecyclerAdapter ListAdapter { get; set; }
        private MerchantsSearchEmptyAdapter SearchAdapter { get; set; }

        /// <summary>
        /// Every assignment, even of the same scope, refreshes and may swap the RecyclerView's
        /// adapter.
        /// </summary>
        public SearchScope SearchScope { get => ViewModel.SearchScope; set { ViewModel.SearchScope = value; UpdateAdapters(); } }
        #endregion

        #region Internal methods

        /// <summary>
        /// Example: with an empty field, choosing the Brands tab shows brand suggestions. Tapping
        /// one fills the field, which sets the scope to All and shows the refreshed merchant list.
        /// </summary>
        private void UpdateAdapters()
        {
            if (string.IsNullOrEmpty(SearchField.Text) && !Equals(SearchScope, SearchScope.All))
            {
                RecyclerView?.SetAdapter(SearchAdapter);
                SearchAdapter?.NotifyDataSetChanged();
            }
            else
            {
                ListAdapter?.RefreshData();
                ListAdapter?.NotifyDataSetChanged();
                RecyclerView?.SetAdapter(ListAdapter);
            }
        }

        private void SetupPopupView(View view)
        {
            // Config must be set here, before either adapter is built, since both read it.
            Config = Mvx.IoCProvider.GetSingleton<MerchantsV2Configurator>().Configuration;
            OfferHeaderHolder = view.FindViewById<View>(Resource.Id.offer_header_holder);
            MerchantsHeaderHolder = view.FindViewById<View>(Resource.Id.merchants_header_holder);
            OfferLabel = view.FindViewById<TextView>(Resource.Id.offer_label);

            BottomSheetCardView = view.FindViewById<LinearLayout>(Resource.Id.bottom_sheet);
            RecyclerView = view.FindViewById<Caldavex.Core.Droid.Custom.Views.RecyclerViews.RecyclerEmptyView>(Resource.Id.merchants_list_recycler);
            SearchField = view.FindViewById<EditText>(Resource.Id.searchTextField);
            SearchCancelButton = view.FindViewById<TextView>(Resource.Id.search_cancel_button);
            SearchClearButton = view.FindViewById<ImageView>(Resource.Id.search_clear_button);
            SearchTabs = view.FindViewById<TabLayout>(Resource.Id.search_tabs);

            FilterCollection = view.FindViewById<RecyclerView>(Resource.Id.filter_recycler);
            FilterCollection.Visibility = Config.FiltersEnable ? ViewStates.Visible : ViewStates.Gone;

            BottomSheetBehavior = BottomSheetBehavior.From(BottomSheetCardView);
            BottomSheetBehavior.FitToContents = false;
            BottomSheetBehavior.HalfExpandedRatio = HalfStateHeight;
            BottomSheetBehavior.SetPeekHeight(CardBottomOffsetDP, false);
            // The list sheet opens half expanded and uses the same ratio and peek as the details
            // and offers sheets.
            BottomSheetBehavior.State = BottomSheetBehavior.StateHalfExpanded;

            BottomSheetBehavior.AddBottomSheetCallback(new Callback(this));

            SearchField.FocusChange += SearchFieldFocusChange;

            SearchCancelButton.Click += async (_,__) =>
            {
                // Registered before the keyboard is dismissed so the listener sees it close and
                // returns the sheet to half.
                View.ViewTreeObserver.GlobalLayout += KeyboardVisibilityListener;
                SearchField.Text = "";
                DismissSearch();

                SearchCancelButton.Visibility = ViewStates.Gone;
                SearchTabs.Visibility = ViewStates.Gone;
                SearchScope = SearchScope.All;
            };

            SearchClearButton.Click += (_, __) => { SearchField.Text = ""; };

            SearchCancelButton.Visibility = ViewStates.Gone;
            SearchTabs.Visibility = ViewStates.Gone;

            SearchField.TextChanged += SearchFieldOnTextChanged;

            // Tabs are added in SearchScope.AllScopes order, so a tab's position indexes that
            // array in TabSelectedEvent.
            foreach (var scope in SearchScope.AllScopes)
            {
                var tab = SearchTabs.NewTab();
                tab.SetText(scope.Name);
                SearchTabs.AddTab(tab);
            }

            SearchTabs.TabSelected += TabSelectedEvent;
            FilterCollection.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false));
			var filterAdapter = new MerchantsFilterAdapter(fragment: this);
            FilterCollection.SetAdapter(filterAdapter);
            FilterCollection.NestedScrollingEnabled = true;
            RecyclerView.NestedScrollingEnabled = true;

            // With an offer in the navigation params the offer header replaces the merchants
            // header.
            var offerExist = ViewModel.NavigationParams?.Offer != null;

            OfferHeaderHolder.Visibility = offerExist ? ViewStates.Visible : ViewStates.Gone;
            MerchantsHeaderHolder.Visibility = offerExist ? ViewStates.Gone : ViewStates.Visible;

            if (offerExist)
            {
                OfferLabel.Click += (_, __) =>
                {
                };
            }
        }

        /// <summary>
        /// Sets the state before clearing Hideable; HideListPopupView does the reverse because a
        /// sheet that is not hideable does not accept the hidden state.
        /// </summary>
        private void ShowListPopupView()
        {
            BottomSheetBehavior.State = BottomSheetBehavior.StateHalfExpanded;
            BottomSheetBehavior.Hideable = false;
        }

        private void HideListPopupView()
        {
            BottomSheetBehavior.Hideable = true;
            BottomSheetBehavior.State = BottomSheetBehavior.StateHidden;
        }

        private void TabSelectedEvent(object obj, TabLayout.TabSelectedEventArgs args)
        {
            SearchScope = SearchScope.AllScopes[args.Tab.Position];
        }

        private void PopupSetupItems()
        {
            ListAdapter = new MerchantsSearchRecyclerAdapter(this);
            SearchAdapter = new MerchantsSearchEmptyAdapter(this);

            UpdateAdapters();
        }

        /// <summary>
        /// Tabs show only while the field is focused and empty. Selecting tab 0 may fire
        /// TabSelectedEvent, but the final assignment of All then decides the scope and the
        /// adapter.
        /// </summary>
        private void SearchFieldOnTextChanged(object sender, TextChangedEventArgs e)
        {
            SearchClearButton.Visibility = string.IsNullOrEmpty(SearchField.Text) ? ViewStates.Gone : ViewStates.Visible;

            SearchTabs.Visibility = SearchField.HasFocus && string.IsNullOrEmpty(SearchField.Text) ? ViewStates.Visible : ViewStates.Gone;
            SearchTabs.GetTabAt(0).Select();

            ViewModel.SearchQuery = SearchField.Text;
            SearchScope = SearchScope.All;
        }

        /// <summary>
        /// Set when focus expands the sheet, so Callback.OnSlide does not close the keyboard during
        /// that expansion. Callback.OnStateChanged clears it on reaching the expanded state.
        /// </summary>
        bool _doNotCloseKeyboardFlag;

        private void SearchFieldFocusChange(object sender, View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                SearchCancelButton.Visibility = ViewStates.Visible;
                SearchTabs.Visibility = string.IsNullOrEmpty(SearchField.Text) ? ViewStates.Visible : ViewStates.Gone;
				// Нужно повысить приоритет перед BottomSheetCallback?.OnSlide
                if (BottomSheetBehavior.State != BottomSheetBehavior.StateExpanded)
                {
					_doNotCloseKeyboardFlag = true;
                    BottomSheetBehavior.State = BottomSheetBehavior.StateExpanded;
                }
            }
            else
            {
                // Losing focus keeps Cancel and the tabs visible while a query or a specific scope
                // is still active.
                if (!string.IsNullOrEmpty(SearchField.Text) || !Equals(SearchScope, SearchScope.All))
                {
                    return;
                }

                SearchCancelButton.Visibility = ViewStates.Gone;
                SearchTabs.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Clearing focus first also runs SearchFieldFocusChange for the lost-focus case before the
        /// soft keyboard is hidden.
        /// </summary>
        private void DismissSearch()
        {
            SearchField.ClearFocus();
            InputMethodManager inputManager = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
            inputManager.HideSoftInputFromWindow(SearchField.WindowToken, HideSoftInputFlags.None);
        }
        #endregion
    }
}
