/*
 * Shows merchants in a recycler view, grouped under brand-title headers unless the configuration
 * hides brands. SetView binds the view model's Items to the Items property. Each time that binding
 * sets it, a new adapter is built from the view model's current items, so the adapter holds a flat
 * snapshot and is replaced, not updated. The adapter flattens groups into one list of strings
 * (headers) and MerchantViewModel rows. The runtime type of each entry picks its layout, that
 * layout id is the view type, and tapping a row runs the view model's ItemClickCommand with that
 * merchant.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MvvmCross;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Implements;
using Caldavex.Core.Presenters.Attributes;
using Caldavex.Module.Merchants.Configs;
using Caldavex.Module.Merchants.ViewModels;
using Caldavex.Module.Merchants.ViewModels.Interfaces;
using Android.Content;
using Caldavex.Module.Merchants.Droid.Facades;

namespace Caldavex.Module.Merchants.Droid.Views
{
    [PresentationFacade(typeof(MerchantsMapPresentationFacade))]
    [Register("MerchantsListFragment")]
    [MvxViewFor(typeof(MerchantsListViewModel))]
    public class MerchantsListFragment : BaseFragment<IMerchantsListViewModel>
    {
        private RecyclerEmptyView? _recyclerView;

        public ExtendedObservableCollection<MerchantViewModel> Items
        {
            get => ViewModel?.Items;
            // The assigned value is ignored; the adapter always reads ViewModel directly, so each
            // binding update rebuilds the whole list.
            set => _recyclerView?.SetAdapter(new MerchantsRecyclerAdapter(ViewModel));
        }

        protected override int FragmentId => Resource.Layout.merchants_list_view;

        protected override void SetView(View? view)
        {
            base.SetView(view);

            _recyclerView = view?.FindViewById<RecyclerEmptyView>(Resource.Id.merchants_list_recycler);

            // The bindings are applied before the layout manager is set, so the first Items push
            // can install an adapter before the recycler has a layout manager.
            var set = this.CreateBindingSet<MerchantsListFragment, MerchantsListViewModel>();
            set.Bind(_recyclerView).For(v => v.EmptyDataSetProperties).To(vm => vm.EmptyDataSetProperties);
            set.Bind(this).For(v => v.Items).To(vm => vm.Items);
            set.Apply();

            var layoutManager = new LinearLayoutManager(Activity);
            _recyclerView?.SetLayoutManager(layoutManager);
            _recyclerView?.AddItemDecoration(new DividerItemDecoration(Context, (int) Orientation.Vertical));
        }

        private class MerchantsRecyclerAdapter : RecyclerView.Adapter
        {
            private readonly IMerchantsListViewModel _viewModel;
            private readonly List<object> _items;

            private readonly MerchantsConfig config;

            public MerchantsRecyclerAdapter(IMerchantsListViewModel viewModel)
            {
                _viewModel = viewModel;
                _items = new List<object>();
                config = Mvx.IoCProvider.GetSingleton<MerchantsConfigurator>().Configuration;
                
                // Headers appear only when Items is non-null and brands are not hidden; otherwise
                // the else branch adds merchants with no headers.
                if (viewModel.Items != null && !config.HideMerchantBrands)
                {
                    var v = new ExtendedObservableCollection<ExtendedObservableCollection<MerchantViewModel>>();
                    foreach (var item in viewModel.Items)
                    {
                        // A linear search of the groups by title keeps brands in the order they
                        // are first seen. Example: merchants with brands B, A, B give groups B
                        // [1st, 3rd] and A [2nd].
                        var merchants = v.FirstOrDefault(x => x.Title == item.BrandTitle);
                        if (merchants != null)
                        {
                            merchants.Add(item);
                            continue;
                        }

                        var t = new ExtendedObservableCollection<MerchantViewModel>(item.BrandTitle)
                        {
                            item
                        };
                        v.Add(t);
                    }

                    // With SortByOrder the groups keep first-seen order; otherwise they are sorted
                    // by title. In the example the default sort yields "A", merchant 2, "B",
                    // merchants 1 and 3, so each group is its title string followed by its
                    // merchants.
                    foreach (var tuple in (config?.SortByOrder ?? false) ? v.ToList() : v.OrderBy(x => x.Title).ToList())
                    {
                        _items.Add(tuple.Title);
                        _items.AddRange(tuple);
                    }
                }
                else
                {
                    // A null Items gives an empty list and an ItemCount of 0.
                    _items.AddRange(viewModel?.Items ?? Enumerable.Empty<MerchantViewModel>());
                }
            }

            public override int ItemCount => _items.Count;

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                // Header entries are the group title strings added while grouping.
                if (holder is HeaderViewHolder headerViewHolder)
                {
                    headerViewHolder.Title.Text = _items[position] as string;
                    return;
                }
                
                if (!(holder is MerchantViewHolder merchantViewHolder))
                    return;
                
                // The entry at a merchant position is a MerchantViewModel, since GetItemViewType
                // chose this holder from that type.
                merchantViewHolder.Location.Text = (_items[position] as MerchantViewModel)?.LocationText;
                merchantViewHolder.Time.Text = (_items[position] as MerchantViewModel)?.WorkTime;
                // The lambda is rebuilt on every bind, so a recycled holder runs the command for
                // the row it now shows.
                merchantViewHolder.Command = () => _viewModel.ItemClickCommand.Execute(_items[position]);
            }

            /// <summary>
            /// Using the layout resource id as the view type lets OnCreateViewHolder inflate it
            /// directly without a separate mapping.
            /// </summary>
            public override int GetItemViewType(int position)
                => _items[position] is MerchantViewModel
                    ? Resource.Layout._template_merchants_list_recycler_item
                    : Resource.Layout._template_merchants_list_header_item;

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                var view = LayoutInflater.From(parent.Context)?.Inflate(viewType, parent, false);
                if (viewType == Resource.Layout._template_merchants_list_recycler_item)
                    return new MerchantViewHolder(view);
                // Any view type other than the merchant row layout is treated as a header.
                return new HeaderViewHolder(view);
            }

            private class HeaderViewHolder : RecyclerView.ViewHolder
            {
                public TextView Title { get; }

                public HeaderViewHolder(View view) : base(view)
                {
                    Title = view.FindViewById<TextView>(Resource.Id.merchants_header_text_view);
                }
            }
            
            private class MerchantViewHolder : RecyclerView.ViewHolder
            {
                public TextView Location { get; }
                public TextView Time { get; }

                public System.Action Command { get; set; }

                public MerchantViewHolder(View view) : base(view)
                {
                    Location = view.FindViewById<TextView>(Resource.Id.merchants_location_text_view);
                    Time = view.FindViewById<TextView>(Resource.Id.merchants_time_text_view);
                    // The click handler is attached once per holder and calls whatever Command was
                    // set by the latest bind; before the first bind it does nothing.
                    view.Click += (e, o) => Command?.Invoke();
                }
            }
        }
    }
}
