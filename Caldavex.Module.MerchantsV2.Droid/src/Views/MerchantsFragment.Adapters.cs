/*
 * Backs the merchants screen's lists with RecyclerView adapters and handles the list sheet's slide
 * callback. MerchantsFilterAdapter shows one toggle per filter scope and pushes each toggle into
 * the view model. MerchantsSearchRecyclerAdapter flattens the fragment's map clusters into a list
 * that may be grouped by brand. MerchantsSearchEmptyAdapter offers brand or city suggestions for
 * the current search scope. Both search adapters read fragment state (Clusters, Config,
 * SearchScope, SearchField) when they build or bind, so the fragment must set that state before it
 * creates them or asks them to refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidX.RecyclerView.Widget;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Com.Google.Maps.Android.Clustering.View;
using Google.Android.Material.BottomSheet;
using Google.Android.Material.Tabs;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Droid.Style;
using Caldavex.Core.Extensions;
using Caldavex.Core.Implements;
using Caldavex.Core.ViewModels;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.MerchantsV2.Configs;
using Caldavex.Module.MerchantsV2.Models;
using Caldavex.Module.MerchantsV2.ViewModels;
using Caldavex.PublicApi.SDK;
using Android.Content.Res;
using Android.OS;
using Caldavex.Core;
using AndroidX.Core.Content;

namespace Caldavex.Module.MerchantsV2.Droid.Views
{
	public partial class MerchantsFragment
	{
		/// <summary>
		/// One row per entry of FilterScope.AllScopes. Selection lives only in the parallel states
		/// array, so it starts all off and is lost when the adapter is recreated.
		/// </summary>
		private class MerchantsFilterAdapter : RecyclerView.Adapter
		{
			public override int ItemCount => FilterScope.AllScopes.Length;

			private readonly MerchantsFragment _fragment;
			/// <summary>
			/// Indexed by adapter position, which matches the index into FilterScope.AllScopes.
			/// </summary>
			private readonly bool[] states;

			public MerchantsFilterAdapter(MerchantsFragment fragment)
			{
				_fragment = fragment;
				states = new bool[FilterScope.AllScopes.Length];
			}

			public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
			{
				var item = (FilterItem)holder;

				item.SetColor(states[position]);

				item.Title.Text = FilterScope.AllScopes[position].Name;
				// Clicking flips the stored flag and then adds or removes the scope in the view
				// model, so view-model filters and row colours change together.
				item.Action = () =>
				{
					states[position] = !states[position];

					if (states[position])
					{
						_fragment.ViewModel.AddFilter(FilterScope.AllScopes[position]);
					}
					else
					{
						_fragment.ViewModel.RemoveFilter(FilterScope.AllScopes[position]);
					}

					item.SetColor(states[position]);
				};
			}

			public override RecyclerView.ViewHolder OnCreateViewHolder(global::Android.Views.ViewGroup parent, int viewType)
			{
				return new FilterItem(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.merchants_v2_filter_item, parent, false));
			}

			private class FilterItem : RecyclerView.ViewHolder
			{
				private readonly ThemeColors _colors;

				public FilterItem(View view) : base(view)
				{
					_colors = new ThemeColors(view.Context);
					View = view;
					Title = view.FindViewById<TextView>(Resource.Id.title);
					view.Click += (_, __) => { Action?.Invoke(); };
				}

				private View View { get; }
				public TextView Title { get; }
				public Action Action { get; set; }

				/// <summary>
				/// Takes a fresh outline drawable, tints both it and the title with the accent
				/// colour when selected or gray otherwise, and sets it as the row background.
				/// </summary>
				public void SetColor(bool selected)
				{
					var t = View.Context.GetDrawable(Resource.Drawable.view_outline);
					var color = selected ? _colors.AccentColor : Color.Gray;
					
					// API level 29 and above use BlendModeColorFilter, older levels the PorterDuff
					// overload; both tint with SrcAtop.
					if ((int)global::Android.OS.Build.VERSION.SdkInt >= 29)
					{
						t.SetColorFilter(new BlendModeColorFilter(color, BlendMode.SrcAtop));
					}
					else
					{
						t.SetColorFilter(color, PorterDuff.Mode.SrcAtop);
					}
					
					Title.SetTextColor(color);
					View.Background = t;
				}
			}
		}

		private class MerchantsSearchRecyclerAdapter : RecyclerView.Adapter
		{
			private readonly MerchantsFragment _fragment;
			/// <summary>
			/// Mixed list: a string is a brand header row and a ClusterItem is a merchant row;
			/// GetItemViewType tells them apart by type.
			/// </summary>
			private readonly List<object> _items;

			public MerchantsSearchRecyclerAdapter(MerchantsFragment fragment)
			{
				_fragment = fragment;
				_items = new List<object>();

				RefreshData();
			}

			public override int ItemCount => _items.Count;

			/// <summary>
			/// Rebuilds _items from the fragment's Clusters and leaves them unchanged while
			/// Clusters is null. Callers must call NotifyDataSetChanged afterwards.
			/// </summary>
			public void RefreshData()
			{
				if (_fragment.Clusters == null)
					return;

				// Grouping is on when Config is null or HideMerchantBrands is false; a null Config
				// makes the negation null, which falls back to true.
				if (!_fragment.Config?.HideMerchantBrands ?? true)
				{
					var temp = new List<ExtendedObservableCollection<Caldavex.Core.Droid.Implements.ClusterItem>>();
					foreach (var item in _fragment.Clusters)
					{
						// Groups are found by a linear search on the brand name, so each cluster
						// joins the first group with an equal title. A merchant with no brand
						// gives a null title, which becomes a header row with no text.
						var group = temp.FirstOrDefault(x => x.Title == ((BrandShortModel)(item.Entity.DataContext as MerchantViewModel).Brand)?.Name);
						if (group != null)
						{
							group.Add(item);
						}
						else
						{
							group = new ExtendedObservableCollection<Caldavex.Core.Droid.Implements.ClusterItem>(((BrandShortModel)(item.Entity.DataContext as MerchantViewModel).Brand)?.Name);
							group.Add(item);
							temp.Add(group);
						}
					}

					_items.Clear();
					// SortByOrder keeps groups in first-seen order, otherwise they are sorted by
					// title. Example: clusters A (brand X), B (brand Y), C (brand X) give X:[A,C],
					// Y:[B] and the items "X", A, C, "Y", B.
					foreach (var group in _fragment.Config?.SortByOrder ?? false ? temp.ToList() : temp.OrderBy(x => x.Title).ToList())
					{
						_items.Add(group.Title);
						_items.AddRange(group);
					}
				}
				else
				{
					_items.Clear();
					_items.AddRange(_fragment.Clusters);
				}

			}

			public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
			{
				if (holder is HeaderViewHolder hvh)
				{
					hvh.Title.Text = _items[position] as string;
					return;
				}

				if (holder is MerchantViewHolder mvh)
				{
					var merchant = (_items[position] as Caldavex.Core.Droid.Implements.ClusterItem)?.Entity?.DataContext as MerchantViewModel;
					mvh.Location.Text = merchant.NamedLocationText;
					mvh.Time.Text = merchant.WorkTime;

					// Selection goes through the fragment's ItemSelected, the same path a marker
					// tap takes, so the map highlight and the details sheet follow.
					mvh.Command = () => _fragment.ItemSelected(_items[position] as Caldavex.Core.Droid.Implements.ClusterItem);
				}
			}

			/// <summary>
			/// The layout resource id doubles as the view type, so OnCreateViewHolder can inflate
			/// viewType directly.
			/// </summary>
			public override int GetItemViewType(int position)
			{
				if (_items[position] is Caldavex.Core.Droid.Implements.ClusterItem)
					return Resource.Layout._template_merchants_list_recycler_item;

				return Resource.Layout._template_merchants_list_header_item;
			}

			public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
			{
				var layout = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);

				if (viewType == Resource.Layout._template_merchants_list_recycler_item)
				{
					return new MerchantViewHolder(layout);
				}

				return new HeaderViewHolder(layout);
			}

			private class HeaderViewHolder : RecyclerView.ViewHolder
			{
				public HeaderViewHolder(View view) : base(view)
				{
					Title = view.FindViewById<TextView>(Resource.Id.merchants_header_text_view);
				}

				public TextView Title { get; }
			}

			private class MerchantViewHolder : RecyclerView.ViewHolder
			{
				public MerchantViewHolder(View view) : base(view)
				{
					Location = view.FindViewById<TextView>(Resource.Id.merchants_location_text_view);
					Time = view.FindViewById<TextView>(Resource.Id.merchants_time_text_view);

					view.Click += (_, __) => { Command?.Invoke(); };
				}

				public TextView Location { get; }
				public TextView Time { get; }
				
				public Action Command { get; set; }
			}
		}

		private class MerchantsSearchEmptyAdapter : RecyclerView.Adapter
		{
			private readonly MerchantsFragment _fragment;
			/// <summary>
			/// Suggestion strings per search scope. They are computed once in the constructor from
			/// ViewModel.Items, so new items need a new adapter.
			/// </summary>
			readonly Dictionary<SearchScope, List<string>> _data;

			public MerchantsSearchEmptyAdapter(MerchantsFragment fragment)
			{
				_data = new Dictionary<SearchScope, List<string>>();

				_fragment = fragment;

				foreach (var scope in SearchScope.AllScopes)
				{
					switch (scope.Scope)
					{
						case SearchScope.ScopeEnum.Brands:
							var brands = _fragment.ViewModel.Items.Select(x => ((BrandShortModel)x.Brand)?.Name).Where(x => !string.IsNullOrEmpty(x));
							// Brand names are trimmed after sorting, so the order follows the
							// untrimmed text. Distinct then drops repeats that match once trimmed,
							// for example "Shop" and "Shop ".
							_data.Add(scope, _fragment.Config?.SortByOrder ?? false ? brands.Select(x => x.Trim()).Distinct().ToList() : brands.OrderBy(x => x).Select(x => x.Trim()).Distinct().ToList());
							break;
						case SearchScope.ScopeEnum.Locations:
							// City names are always sorted, whatever SortByOrder says.
							_data.Add(scope, _fragment.ViewModel.Items.Select(x => x.Merchant.Location?.City?.Name).Where(x => !string.IsNullOrEmpty(x)).OrderBy(x => x).Select(x => x.Trim()).Distinct().ToList());
							break;
						case SearchScope.ScopeEnum.All:
							// The All scope has no suggestions, so it shows an empty list.
							_data.Add(scope, new List<string>());
							break;
					}
				}
			}

			/// <summary>
			/// The fragment's SearchScope must be one of the keys added above, otherwise the
			/// dictionary lookup throws.
			/// </summary>
			public override int ItemCount => _fragment.SearchScope != null ? _data[_fragment.SearchScope].Count : 0;

			/// <summary>
			/// Tapping a suggestion writes it into the search field and puts the cursor at its end.
			/// That text change goes through SearchFieldOnTextChanged, which resets the scope to
			/// All and switches to the merchant list.
			/// </summary>
			public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
			{
				((StringItem)holder).Text.Text = _data[_fragment.SearchScope][position];
				((StringItem)holder).Action = () =>
				{
					SearchScope key = _fragment.SearchScope;
					_fragment.SearchField.Text = _data[key][position];
					_fragment.SearchField.SetSelection(_data[key][position].Length);
				};
			}

			public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
			{
				return new StringItem(LayoutInflater.From(parent.Context).Inflate(Android.Resource.Layout.SimpleListItem1, parent, false));
			}

			private class StringItem : RecyclerView.ViewHolder
			{
				public StringItem(View view) : base(view)
				{
					Text = view.FindViewById<TextView>(Android.Resource.Id.Text1);
					view.Click += (_, __) => { Action?.Invoke(); };
				}

				public TextView Text { get; }
				public Action Action { get; set; }
			}
		}

		/// <summary>
		/// Callback for the merchant list sheet. The base class keeps the map padding in step with
		/// the slide.
		/// </summary>
		private class Callback : BehaviourCallback
		{
			public Callback(MerchantsFragment parent) : base(parent) { }

			public override void OnSlide(View bottomSheet, float newState)
			{
				base.OnSlide(bottomSheet, newState);
				// Any drag closes the keyboard, except while the field's focus handler is
				// expanding the sheet on purpose.
				if (!Parent._doNotCloseKeyboardFlag)
					Parent.DismissSearch();
			}

			public override void OnStateChanged(View p0, int p1)
			{
				base.OnStateChanged(p0, p1);

				// Reaching the expanded state ends that exception, so later slides dismiss the
				// search again.
				if (p1 == BottomSheetBehavior.StateExpanded)
					Parent._doNotCloseKeyboardFlag = false;
			}
		}
	}
}
