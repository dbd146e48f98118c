/*
 * Shows a user's status progress in a fragment: a main donut chart of the current value against
 * the next status, and a list of statuses, each with its own donut, an achieved marker and a
 * connector line. SetView draws the main chart, then swaps in an adapter that knows the view model
 * and theme colors and binds it to Items. An options menu item runs the view model's rules command
 * and takes its icon from a theme attribute.
 */
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Style;
using Caldavex.Core.Droid.Style.Interfaces;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Profile.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Microcharts;
using Microcharts.Droid;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using SkiaSharp;
using SkiaSharp.Views.Android;
using Android.Widget;
using System.Reflection;
using System.Linq.Expressions;
using Caldavex.Core.Droid.Custom.Views;

namespace Caldavex.Module.Profile.Droid.Views.Card
{
    [Android.Runtime.Register("ProfileStatusDetailsFragment")]
    public class ProfileStatusDetailsFragment : BaseFragment<IProfileStatusDetailsViewModel>
    {
        protected override int FragmentId => Resource.Layout.profile_status_details_view;

        protected override void SetView(View view)
        {
            base.SetView(view);
            // One ThemeColors instance serves the main chart and the adapter, so both draw with
            // the same primary color.
            var themeColors = new ThemeColors(Context);
            CreateMainChart(view, themeColors);
            var recyclerView = view.FindViewById<RecyclerEmptyView>(Resource.Id.profile_card_statuses_recycler_view);
            // The new adapter keeps the layout's templates and items; the view model is passed in
            // so it can tell which row is last.
            var adapter = new StatusesRecyclerAdapter(ViewModel, themeColors, (IMvxAndroidBindingContext)BindingContext) { ItemTemplateSelector = recyclerView.Adapter.ItemTemplateSelector, ItemsSource = recyclerView.Adapter.ItemsSource };

            var set = this.CreateBindingSet<ProfileStatusDetailsFragment, IProfileStatusDetailsViewModel>();
            set.Bind(adapter).For(v => v.ItemsSource).To(vm => vm.Items);
            set.Apply();

            recyclerView.SetAdapter(adapter);
            var layoutManager = new LinearLayoutManager(Activity);
            recyclerView.SetLayoutManager(layoutManager);
        }

        protected virtual void CreateMainChart(View view, IThemeColors themeColors)
        {
            var chartView = view.FindViewById<ChartView>(Resource.Id.profile_status_chart_view);
            // The donut sizes its two segments relative to each other: the primary-colored one
            // from CurrentValue and the second from NextStatus. Example: 300 and 700 fill 30% of
            // the ring in the primary color.
            Microcharts.ChartEntry[] entries = new Microcharts.ChartEntry[2]
                    {
                        new Microcharts.ChartEntry(ViewModel.CurrentValue)
                        {
                            Color = themeColors.PrimaryColor.ToSKColor(),
                        },
                        new Microcharts.ChartEntry(ViewModel.NextStatus)
                        {
                            Color = SKColor.Parse("#EDECF2"),
                        },
                    };
            // A HoleRadius of 0.85f leaves a thin ring, and Margin 0 lets the chart fill its view.
            chartView.Chart = new DonutChart() { Entries = entries, Margin = 0, HoleRadius = 0.85f };
        }
        protected override int MenuId => Resource.Menu.profile_status_menu;

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Because of the null-conditional calls, the tap is still reported as handled when the
            // view model or command is null.
            if (item.ItemId == Resource.Id.profile_status_menu_rules)
            {
                ViewModel?.ProfileStatusRulesCommand?.Execute();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            using (TypedValue value = new TypedValue())
            {
                var item = menu.FindItem(Resource.Id.profile_status_menu_rules);
                // If the theme doesn't define the attribute, the item keeps the icon from the menu
                // resource; the TypedValue is disposed once the lookup ends.
                if (Context.Theme.ResolveAttribute(Resource.Attribute.belsazo_ic_status_rules, value, true))
                {
                    item.SetIcon(value.ResourceId);
                }
            }
        }

        #region MyRegion
        /// <summary>
        /// Each row gets its own donut, achieved marker and connector colors, drawn from the view
        /// model and theme colors given at construction.
        /// </summary>
        protected class StatusesRecyclerAdapter : LoadOnDemandRecyclerAdapter
        {
            private IProfileStatusDetailsViewModel _viewModel { get; set; }
            private IThemeColors _themeColors { get; set; }
            public StatusesRecyclerAdapter(IProfileStatusDetailsViewModel viewmodel, IThemeColors themeColors, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
            {
                _viewModel = viewmodel;
                _themeColors = themeColors;
                _themeColors = themeColors;
            }
            /// <summary>
            /// Views are recycled, yet the connector's visibility is only ever set to Gone here, so
            /// a reused row can keep a hidden connector from an earlier item.
            /// </summary>
            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                base.OnBindViewHolder(holder, position);
                // Every item in this list is expected to be a StatusDetailsCellElement.
                var StatusDetailsCellElement = (StatusDetailsCellElement)GetItem(position);
                var chartView = holder.ItemView.FindViewById<ChartView>(Resource.Id.profile_status_chart_view);
                // Segments come from StatusProgress and LeftStatusProgress, cast to float for the
                // chart.
                Microcharts.ChartEntry[] entries = new Microcharts.ChartEntry[2]
                    {
                        new Microcharts.ChartEntry((float)StatusDetailsCellElement.StatusProgress)
                        {
                            Color = _themeColors.PrimaryColor.ToSKColor(),
                        },
                        new Microcharts.ChartEntry((float)StatusDetailsCellElement.LeftStatusProgress)
                        {
                            Color = SKColor.Parse("#CCCCCC"),
                        }
                    };
                chartView.Chart = new DonutChart() { Entries = entries, Margin = 0, HoleRadius = 0.85f };
                var connectView = holder.ItemView.FindViewById<View>(Resource.Id.profile_status_connecte_line_view);
                // Matches only the last row: with 4 items, position 3. If Items is null the
                // comparison is false and nothing is hidden.
                if (_viewModel?.Items?.Count - 1 == position)
                {
                    connectView.Visibility = ViewStates.Gone;
                }
                var achievedImageView = holder.ItemView.FindViewById<ImageView>(Resource.Id.status_achieved_image_view);
                // An achieved row shows its marker and tints it and the connector with the primary
                // color, then returns; other rows hide the marker.
                if (StatusDetailsCellElement.Achieved)
                {
                    achievedImageView.Visibility = ViewStates.Visible;
                    achievedImageView.SetColorFilter(_themeColors.PrimaryColor);
                    connectView.SetBackgroundColor(_themeColors.PrimaryColor);
                    return;
                }
                achievedImageView.Visibility = ViewStates.Gone;
            }
        }
        #endregion
    }
}
