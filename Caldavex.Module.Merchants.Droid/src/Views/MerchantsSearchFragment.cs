/*
 * A merchant search screen. On resume, the fragment adds a search field to the host activity's
 * toolbar and a tab strip to its app bar, and it removes both on pause. Typing passes the text to
 * the view model's filter and to Query, whose setter regroups the results. UpdateAdapters then
 * switches the recycler between two adapters. While the query is empty on a tab other than All, it
 * shows suggestion names for that tab, and tapping one fills in the query. Otherwise it shows
 * merchants grouped under brand headers. Both adapters are built in OnCreate, before any handler
 * that uses them can run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.AppBar;
using Google.Android.Material.Tabs;
using Caldavex.Core;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Implements;
using Caldavex.Module.Merchants.Configs;
using Caldavex.Module.Merchants.Context;
using Caldavex.Module.Merchants.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using String = System.String;

namespace Caldavex.Module.Merchants.Droid.Views
{
    /// <summary>
    /// Register exposes the class to the Android runtime under its simple type name.
    /// </summary>
    [Register(nameof(Droid.Views.MerchantsSearchFragment))]
    public class MerchantsSearchFragment : BaseFragment<MerchantsSearchViewModel>
    {
        private MerchantsSearchRecyclerAdapter _adapter;
        private Caldavex.Module.Merchants.Configs.MerchantsConfig _config;
        private MerchantsSearchEmptyAdapter _emptyAdapter;
        /// <summary>
        /// Starts empty, so the suggestion list is what first appears on any tab except All.
        /// </summary>
        private string _query = "";
        /// <summary>
        /// Tab position within TabsView; it starts at 0, so the first tab is selected the first
        /// time the strip is added on resume.
        /// </summary>
        private int _selectedTab;

        private string Query
        {
            get { return _query; }
            // Every assignment, even of unchanged text, regroups the results and then lets
            // UpdateAdapters pick the adapter. It calls into _adapter, so it must not run before
            // OnCreate.
            set
            {
                _query = value;
                _adapter.RefreshData();
                _adapter?.NotifyDataSetChanged();
                UpdateAdapters();
            }
        }

        private int SelectedTab
        {
            get { return _selectedTab; }
            // Changing the tab only re-picks the adapter; the suggestion adapter learns the tab
            // through its own SelectedTabTitle.
            set
            {
                _selectedTab = value;
                UpdateAdapters();
            }
        }

        protected override int FragmentId => Resource.Layout.merchants_search_view;

        private View       SearchView   { get; set; }
        private TabLayout  TabsView     { get; set; }
        private EditText   TextView     { get; set; }
        private ImageButton ImageButton { get; set; }

        /// <summary>
        /// The toolbar and app bar belong to the host activity's layout, so their ids are looked up
        /// by name in the app package at runtime. The lookup is repeated on every access.
        /// </summary>
        private int ToolBarLayoutId => Resources.GetIdentifier("belsazo_toolbar",    "id", Context.PackageName);
        private int AppBarLayoutId  => Resources.GetIdentifier("main_appBarLayout", "id", Context.PackageName);
        /// <summary>
        /// Both views are found through Activity, so these properties work only while the fragment
        /// is attached.
        /// </summary>
        private AppBarLayout AppBarLayout => Activity.FindViewById<AppBarLayout>(AppBarLayoutId);
        private AndroidX.AppCompat.Widget.Toolbar ToolBarLayout => Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(ToolBarLayoutId);

        private RecyclerEmptyView ListView    { get; set; }

        /// <summary>
        /// Example: an empty query on the "Cities" tab shows the suggestion list of city names. A
        /// query such as "ab" on any tab, or an empty query on the All tab, shows the grouped
        /// results. The tab is matched by its displayed text, so the All tab must carry exactly the
        /// localized text of the All scope.
        /// </summary>
        private void UpdateAdapters()
        {
            if (string.IsNullOrEmpty(Query)
                && TabsView.GetTabAt(SelectedTab).Text != Localize.GetText("MerchantsListViewModel.Scopes.All"))
            {
                ListView.SetAdapter(_emptyAdapter);
                _emptyAdapter.NotifyDataSetChanged();
            }
            else
            {
                _adapter.RefreshData();
                _adapter.NotifyDataSetChanged();
                ListView.SetAdapter(_adapter);
            }
        }

        /// <summary>
        /// The suggestion adapter computes its name lists once here, from the unfiltered items;
        /// later filtering does not change them.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _config = Mvx.IoCProvider.GetSingleton<MerchantsConfigurator>().Configuration;
            _adapter = new MerchantsSearchRecyclerAdapter(ViewModel, _config);
            _emptyAdapter = new MerchantsSearchEmptyAdapter(this, ViewModel, _config);
        }

        /// <summary>
        /// The search field and tabs are inflated without a parent and are attached to the
        /// activity's bars only in OnResume.
        /// </summary>
        protected override void SetView(View view)
        {
            base.SetView(view);

            CreateTextView(view);
            CreateTabsView();

            ListView = view.FindViewById<RecyclerEmptyView>(Resource.Id.merchants_list_recycler);
        }

        private void CreateTabsView()
        {
            TabsView = (TabLayout) LayoutInflater.Inflate(Resource.Layout.merchants_search_tabs_view, null);

            // Adds one tab per scope context, in view-model order, each labelled with the same
            // title the suggestion adapter uses as its key.
            foreach (var item in ViewModel.ScopesContexts)
            {
                var tab = TabsView.NewTab();
                tab.SetText(item.Title);
                TabsView.AddTab(tab);
            }

            TabsView.TabSelected += TabSelectedEvent;
        }

        /// <summary>
        /// Switching tabs clears the search. SelectedTab stores the index and SelectedTabTitle
        /// chooses the suggestion list. Clearing Query regroups the results and re-picks the
        /// adapter. Clearing the field also fires TextChanged, which resets the filter and sets
        /// Query again.
        /// </summary>
        private void TabSelectedEvent(object obj, TabLayout.TabSelectedEventArgs args)
        {
            SelectedTab                 = TabsView.SelectedTabPosition;
            _emptyAdapter.SelectedTabTitle = args.Tab.Text;

            Query       = "";
            TextView.Text = "";
        }

        /// <summary>
        /// The handler is detached while the remembered tab is reselected, so restoring the
        /// selection on resume does not clear the query the way a user's tab change would.
        /// </summary>
        private void AddTabsView()
        {
            AppBarLayout.AddView(TabsView);
            TabsView.TabSelected -= TabSelectedEvent;
            TabsView.GetTabAt(SelectedTab).Select();
            TabsView.TabSelected += TabSelectedEvent;
        }

        /// <summary>
        /// If the layout has no search EditText, the method returns before any handler, hint or
        /// keyboard setup is applied.
        /// </summary>
        private void CreateTextView(View view)
        {
            SearchView = LayoutInflater.Inflate(Resource.Layout.merchants_search_text_view, null);
            TextView = SearchView.FindViewById<EditText>(Resource.Id.search_text);
            ImageButton = SearchView.FindViewById<ImageButton>(Resource.Id.imageButton);

            if (TextView == null)
                return;

            TextView.Hint = Localize.GetText("MerchantsListViewModel.Placeholders.Search");
            // Each edit first narrows the view model's filter and then sets Query, so the results
            // are regrouped from the filtered Items. The button shows a search icon while the
            // field is empty and a clear icon otherwise.
            TextView.TextChanged += (sender, args) =>
            {
                ViewModel.SetFilter(TextView.Text);
                Query = TextView.Text;

                ImageButton.SetImageResource(string.IsNullOrEmpty(Query)
                    ? Resource.Drawable.ic_search_w
                    : Resource.Drawable.ic_clear
                );
            };
            // Does nothing when the field is already empty. Otherwise it clears Query and the
            // field, and the field change fires TextChanged, which resets the filter.
            ImageButton.Click += (sender, args) =>
            {
                if (string.IsNullOrEmpty(TextView.Text))
                {
                    return;
                }
                Query = "";
                TextView.Text = "";
            };


            var imm = Context.GetSystemService(Android.Content.Context.InputMethodService) as InputMethodManager;
            // Hides the keyboard when the field loses focus; gaining focus changes nothing here.
            TextView.FocusChange += (sender, args) =>
            {
                if (args.HasFocus)
                {
                    return;
                }
                imm?.HideSoftInputFromWindow(view.WindowToken, 0);
            };
            // Focus and a forced soft keyboard are requested as soon as the view is created.
            TextView.RequestFocus();
            imm?.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
        }

        /// <summary>
        /// Runs on every resume. When the toolbar supplies its own layout params, the field is
        /// stretched to fill the toolbar. Writing Query back into the field fires TextChanged,
        /// which reapplies the filter, and the cursor is then placed at the end.
        /// </summary>
        private void AddTextView()
        {
            ToolBarLayout.AddView(SearchView);

            if (SearchView.LayoutParameters is AndroidX.AppCompat.Widget.Toolbar.LayoutParams layoutParams)
            {
                layoutParams.Width                   = ViewGroup.LayoutParams.MatchParent;
                layoutParams.Height                  = ViewGroup.LayoutParams.MatchParent;
                SearchView.LayoutParameters = layoutParams;
            }

            TextView.Text = Query;
            TextView.SetSelection(Query.Length);
        }

        public override void OnResume()
        {
            base.OnResume();
            AddTextView();
            AddTabsView();
        }

        /// <summary>
        /// Undoes the additions made in OnResume, so each resume adds the views to parents that do
        /// not already hold them; the views and their handlers are kept for reuse.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            SearchView.RemoveFromParent();
            TabsView.RemoveFromParent();
        }

        /// <summary>
        /// Results adapter. It holds a flat list in which each brand title is followed by that
        /// brand's merchants, and each row's view type is decided by the runtime type of its item.
        /// </summary>
        private class MerchantsSearchRecyclerAdapter : RecyclerView.Adapter
        {
            private readonly MerchantsSearchViewModel _viewModel;
            /// <summary>
            /// Holds string headers and MerchantViewModel entries mixed together.
            /// </summary>
            private readonly List<object> _items;
            private readonly MerchantsConfig _config;

            private class HeaderViewHolder : RecyclerView.ViewHolder
            {
                public HeaderViewHolder(View view) : base(view)
                    => Title = view.FindViewById<TextView>(Caldavex.Module.Merchants.Droid.Resource.Id.merchants_header_text_view) !;              
                
                public TextView Title { get; private set; }
            }
             
            private class MerchantViewHolder : RecyclerView.ViewHolder
            {
                public MerchantViewHolder(View view) : base(view)
                {
                    Location = view.FindViewById<TextView>(Caldavex.Module.Merchants.Droid.Resource.Id.merchants_location_text_view) !;
                    Time     = view.FindViewById<TextView>(Caldavex.Module.Merchants.Droid.Resource.Id.merchants_time_text_view) !;

                    // The click handler is wired once per holder; binding replaces Command, so a
                    // recycled holder acts on its current row.
                    view.Click += (e, o) =>
                    {
                        Command?.Invoke();
                    };
                }


                public TextView    Location { get; private set; }
                public TextView    Time     { get; private set; }
                public System.Action Command     { get; set; }
            }

            public MerchantsSearchRecyclerAdapter(MerchantsSearchViewModel viewModel, MerchantsConfig config)
            {
                _viewModel = viewModel;
                _items     = new List<object>();
                _config    = config;

                RefreshData();
            }

            /// <summary>
            /// Groups the view model's current, filtered Items by exact BrandTitle in first-seen
            /// order, then flattens the groups. Example: items A(X), B(Y), C(X) form the groups
            /// X[A, C] and Y[B], which give X, A, C, Y, B when SortByOrder is on; otherwise the
            /// groups are ordered by title first.
            /// </summary>
            public void RefreshData()
            {
                var grouped = new ExtendedObservableCollection<ExtendedObservableCollection<MerchantViewModel>>();

                foreach (var item in _viewModel.Items)
                {
                    var brand = grouped.FirstOrDefault(it => it.Title == item.BrandTitle);

                    if (brand != null)
                    {
                        brand.Add(item);
                        continue;
                    }

                    var group = new ExtendedObservableCollection<MerchantViewModel>(item.BrandTitle);
                    group.Add(item);

                    grouped.Add(group);
                }

                _items.Clear();

                // A null config counts as not sorting by order, so the groups are then sorted
                // alphabetically.
                foreach (var brand in _config?.SortByOrder == true ? grouped.ToList() : grouped.OrderBy(x => x.Title).ToList())
                {
                    _items.Add(brand.Title);
                    _items.AddRange(brand);
                }
            }

            public override int ItemCount => _items.Count;

            /// <summary>
            /// The command captures the row position, so it executes on whatever item sits at that
            /// index in _items when the row is clicked.
            /// </summary>
            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                if (holder is HeaderViewHolder headerHolder)
                {
                    headerHolder.Title.Text = _items[position] as string;
                }
                else if (holder is MerchantViewHolder merchantHolder)
                {
                    merchantHolder.Location.Text = (_items[position] as MerchantViewModel)?.LocationText;
                    merchantHolder.Time.Text = (_items[position] as MerchantViewModel)?.WorkTime;
                    merchantHolder.Command = () =>
                    {
                        _viewModel.ItemClickCommand.Execute(_items[position]);
                    };
                }
            }

            /// <summary>
            /// Layout resource ids double as view types, which lets OnCreateViewHolder inflate
            /// viewType directly.
            /// </summary>
            public override int GetItemViewType(int position)
                => _items[position] is MerchantViewModel
                    ? Caldavex.Module.Merchants.Droid.Resource.Layout._template_merchants_list_recycler_item
                    : Caldavex.Module.Merchants.Droid.Resource.Layout._template_merchants_list_header_item;

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                var view = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);

                return viewType == Caldavex.Module.Merchants.Droid.Resource.Layout._template_merchants_list_recycler_item
                    ? new MerchantViewHolder(view)
                    : new HeaderViewHolder(view);
            }
        }

        /// <summary>
        /// Suggestion adapter, shown while the query is empty on a tab other than All. It maps each
        /// tab title to the names offered for that scope.
        /// </summary>
        private class MerchantsSearchEmptyAdapter : RecyclerView.Adapter
        {
            /// <summary>
            /// Keyed by scope title; Add throws if two scope contexts share a title.
            /// </summary>
            private readonly Dictionary<string, List<string>> _data = new Dictionary<string, List<string>>();
            private readonly MerchantsSearchFragment _fragment;
            private string _selectedTabTitle;

            private class StringItem : RecyclerView.ViewHolder
            {
                public StringItem(View view) : base(view)
                {
                    Text = view.FindViewById<TextView>(Android.Resource.Id.Text1);

                    view.Click += (e, o) =>
                    {
                        Action?.Invoke();
                    };
                }
                public TextView Text { get; }
                public System.Action Action { get; set; }
            }

            public MerchantsSearchEmptyAdapter(MerchantsSearchFragment fragment, MerchantsSearchViewModel viewModel, MerchantsConfig config)
            {
                _fragment = fragment;

                // All gets an empty list, Cities gets city names and Brands gets brand titles.
                // Scopes of any other kind get no entry.
                foreach (var item in viewModel.ScopesContexts)
                    switch (item.Scope)
                    {
                        case SearchScope.All:
                            _data.Add(item.Title, new List<string>());
                            break;

                        case SearchScope.Cities:
                            // Null or empty names are dropped. Names are sorted before trimming
                            // and deduplicated after it, so names that match only after trimming
                            // collapse into one.
                            _data.Add(item.Title,
                                      viewModel.UnfilteredItems
                                               .Select(x => x.Entity.Location?.City?.Name)
                                               .Where(x => !string.IsNullOrEmpty(x))
                                               .OrderBy(x => x)
                                               .Select(x => x.Trim()).Distinct().ToList());
                            break;

                        case SearchScope.Brands:
                            var brands = viewModel.UnfilteredItems
                                                  .Select(x => x.BrandTitle)
                                                  .Where(x => !string.IsNullOrEmpty(x));

                            // With SortByOrder on, brands keep the order of the unfiltered items;
                            // otherwise they are sorted alphabetically before trimming.
                            _data.Add(item.Title,
                                      config?.SortByOrder == true
                                          ? brands.Select(x => x.Trim()).Distinct().ToList()
                                          : brands.OrderBy(x => x).Select(x => x.Trim()).Distinct().ToList());
                            break;

                        default:
                            // Inside this switch, continue moves on to the next scope context,
                            // just as break does.
                            continue;
                    }
            }

            /// <summary>
            /// Setting the title chooses which list is shown and redraws the adapter.
            /// </summary>
            public string SelectedTabTitle
            {
                private get => _selectedTabTitle;
                set
                {
                    _selectedTabTitle = value;
                    NotifyDataSetChanged();
                }
            }

            /// <summary>
            /// Zero until a tab title is set. A title with no entry in _data makes the lookup throw
            /// KeyNotFoundException.
            /// </summary>
            public override int ItemCount => SelectedTabTitle != null ? _data[SelectedTabTitle].Count : 0;

            /// <summary>
            /// Tapping a suggestion sets the fragment's Query; the query is now non-empty, so the
            /// fragment switches to the results adapter. Setting the field fires TextChanged, which
            /// applies the filter, and the cursor then moves to the end of the text.
            /// </summary>
            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                ((StringItem) holder).Text.Text = _data[SelectedTabTitle][position];
                ((StringItem) holder).Action = () =>
                {
                    _fragment.Query = _data[SelectedTabTitle][position];
                    _fragment.TextView.Text = _data[SelectedTabTitle][position];
                    _fragment.TextView.SetSelection(_data[SelectedTabTitle][position].Length);
                };
            }

            /// <summary>
            /// Uses the platform's simple one-line list layout, whose text1 view StringItem binds
            /// to.
            /// </summary>
            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                var view = LayoutInflater.From(parent.Context).Inflate(global::Android.Resource.Layout.SimpleListItem1, parent, false);

                return new StringItem(view);
            }
        }
    }
}
