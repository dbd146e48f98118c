/*
 * Shows a card's details in a fragment: a two-column grid of currency items, a list of
 * multi-account rows with expandable lifetime tables, and a tappable barcode/QR area that opens a
 * full-screen code dialog. The grid adapter is bound to the view model's CurrencyItems, while each
 * multi-account row builds its table with LinearLayoutTableConstructor every time it is bound. The
 * fragment also borrows the host activity's app bar: it flattens the bar while the scroll view
 * sits at the top and restores its saved elevation when scrolled, paused or stopped. SetView must
 * run before OnStart, because OnStart uses the scroll view that SetView stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.AppBar;
using Caldavex.Core;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Core.Droid.Custom.RecyclerDecorations;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Extensions;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Profile.ViewModels.Card;
using Caldavex.Module.Profile.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Profile.Droid.Views.Card
{
    [Android.Runtime.Register("ProfileCardDetailsFragment")]
    public class ProfileCardDetailsFragment : BaseFragment<IProfileCardDetailsViewModel>
    {
        protected override int FragmentId => Resource.Layout.profile_card_details_view;
        private AppBarLayout _appBarLayout;
        /// <summary>
        /// The app bar belongs to the host activity rather than this fragment's layout, so it is
        /// found through the current top activity by its id name at runtime. A non-null result is
        /// cached, while a null lookup is tried again on the next access.
        /// </summary>
        protected AppBarLayout AppBarLayout => _appBarLayout ??= Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity?.FindViewById<AppBarLayout>(Resources.GetIdentifier("main_appBarLayout", "id", Context.PackageName));
        private NestedScrollView _nestedScrollView { get; set; }
        /// <summary>
        /// Elevation the app bar had before the fragment set it to zero; OnPause and OnStop put
        /// this value back.
        /// </summary>
        private float _oldAppBarElevation;

        protected override void SetView(View view)
        {
            base.SetView(view);
            // Kept in a field because OnStart, which runs after SetView, passes it to
            // ControlShadowAppBar.
            _nestedScrollView = view.FindViewById<NestedScrollView>(Resource.Id.profile_card_details_nested_scroll_view);
            var recyclerView = view.FindViewById<MvxRecyclerView>(Resource.Id.profile_card_details_currency_recycler_view);
            // The replacement adapter takes the item template selector and items from the adapter
            // the layout created, so templates declared in XML keep working; ItemsSource is then
            // rebound below.
            var adapter = new LoadOnDemandRecyclerAdapter((IMvxAndroidBindingContext)BindingContext) { ItemTemplateSelector = recyclerView.Adapter.ItemTemplateSelector, ItemsSource = recyclerView.Adapter.ItemsSource };
            // The decoration and the layout manager are both created with 2, which gives the
            // two-column grid.
            var gridItemDecoration = new GridSpacingItemDecoration(2, 0, true) { EqualSpace = true };
            var gridLayoutManager = new GridLayoutManager(Activity, 2);

            var set = this.CreateBindingSet<ProfileCardDetailsFragment, IProfileCardDetailsViewModel>();
            // Binding ItemsSource to CurrencyItems means later changes in the view model reach the
            // grid without touching the recycler view again.
            set.Bind(adapter).For(v => v.ItemsSource).To(vm => vm.CurrencyItems);
            set.Apply();

            recyclerView.SetLayoutManager(gridLayoutManager);
            recyclerView.AddItemDecoration(gridItemDecoration);
            recyclerView.SetAdapter(adapter);

            // Unlike the currency grid, this adapter is assigned without a binding set in this
            // method.
            var multiadapter = new MultiAccountAdapter((IMvxAndroidBindingContext)BindingContext);
            view.FindViewById<RecyclerEmptyView>(Resource.Id.profile_card_currency_multy_recycler_view).Adapter = multiadapter;
            AddBarQRCode(view);
        }
        /// <summary>
        /// Each layout is optional: a missing view is skipped, and any that exist share one click
        /// handler.
        /// </summary>
        protected virtual void AddBarQRCode(View view)
        {
            var layoutBar = view.FindViewById<LinearLayout>(Resource.Id.profile_barcode_layout);
            var layoutQr = view.FindViewById<ConstraintLayout>(Resource.Id.profile_qrcode_layout);
            if (layoutBar != null)
            {
                layoutBar.Click += BarQRCodeClickEvent;
            }
            if (layoutQr != null)
            {
                layoutQr.Click += BarQRCodeClickEvent;
            }
        }
        /// <summary>
        /// ViewModel is cast to IBarQRCodeViewModel, so the view model is expected to implement it;
        /// while ShowQrCodeError is true a tap does nothing.
        /// </summary>
        protected void BarQRCodeClickEvent(object o, EventArgs eventArgs)
        {
            if (((IBarQRCodeViewModel)ViewModel).ShowQrCodeError)
            {
                return;
            }
            // The full-screen theme with no title bar lets the code layout fill the screen.
            var builder = new AlertDialog.Builder(Context, Android.Resource.Style.ThemeLightNoTitleBarFullscreen);
            // BindingInflate binds the inflated layout to this fragment's view model; with a null
            // parent the root becomes the dialog's content.
            var inflater = (ViewGroup)this.BindingInflate(Resource.Layout._include_bar_qr_code_layout, null, false);
            var layout = inflater.FindViewById<ConstraintLayout>(Resource.Id.qr_bar_code_constrain_layout);
            builder.SetView(inflater);

            AlertDialog alertDialog = builder.Create();
            // The handler captures alertDialog, so the dialog has to be created before it is
            // wired; a tap on the code layout closes the dialog.
            layout.Click += (object sender, EventArgs s) => { alertDialog.Cancel(); };
            alertDialog.Show();
            // Brightness is set on the dialog's own window, so only the window showing the code is
            // brightened.
            SetHighBrightness(alertDialog.Window);
        }
        /// <summary>
        /// Copies the window's current attributes and changes only ScreenBrightness to 1f, the top
        /// of its 0..1 range; assigning Attributes back applies the change.
        /// </summary>
        private void SetHighBrightness(Window window)
        {
            WindowManagerLayoutParams lp = new WindowManagerLayoutParams();
            lp.CopyFrom(window.Attributes);
            lp.ScreenBrightness = 1f;
            window.Attributes = lp;
        }
        /// <summary>
        /// Saves the current elevation, sets it to zero and then follows scrolling: ScrollY 0 gives
        /// 0, any other offset gives the saved value. Example: elevation 8 is saved, a scroll to
        /// 120 shows 8 and a scroll back to 0 shows 0. A null scroll view leaves the bar untouched.
        /// </summary>
        protected virtual void ControlShadowAppBar(NestedScrollView nestedScroll)
        {
            if (nestedScroll == null)
            {
                return;
            }
            _oldAppBarElevation = AppBarLayout.Elevation;
            AppBarLayout.Elevation = 0f;
            nestedScroll.ScrollChange += (object o, NestedScrollView.ScrollChangeEventArgs s) =>
            {
                AppBarLayout.Elevation = nestedScroll.ScrollY == 0 ? 0 : _oldAppBarElevation;
            };
        }

        public override void OnStart()
        {
            // Runs before base.OnStart and after SetView has stored the scroll view.
            ControlShadowAppBar(_nestedScrollView);
            base.OnStart();
        }

        public override void OnPause()
        {
            // The host activity's app bar outlives this fragment, so its elevation is put back on
            // both pause and stop.
            AppBarLayout.Elevation = _oldAppBarElevation;
            base.OnPause();
        }

        public override void OnStop()
        {
            AppBarLayout.Elevation = _oldAppBarElevation;
            base.OnStop();
        }

        /// <summary>
        /// Each bind wires the row's expand arrow and rebuilds the row's table of lifetime entries.
        /// </summary>
        public class MultiAccountAdapter : LoadOnDemandRecyclerAdapter
        {
            public MultiAccountAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext) { }
            protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
            {
                return base.InflateViewForHolder(parent, viewType, bindingContext);
            }

            /// <summary>
            /// Maps each arrow view to the handler now attached to it, so the handler left on a
            /// recycled arrow can be removed first and each arrow keeps one handler.
            /// </summary>
            private readonly Dictionary<View, EventHandler> _arrowHandlers = new Dictionary<View, EventHandler>();

            /// <summary>
            /// Views are recycled, so the arrow's click handler is replaced and the table is rebuilt
            /// on each bind.
            /// </summary>
            public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
            {
                base.OnBindViewHolder(holder, position);
                // The click handler captures this item, so a tap toggles the item the row is bound
                // to now.
                var MultiAccountCellElement = this.GetItem(position) as MultiAccountCellElement;
                var arrow = holder.ItemView.FindViewById<ImageView>(Resource.Id.profile_card_bonus_view_arrow_image);
                if (_arrowHandlers.TryGetValue(arrow, out var oldHandler))
                {
                    arrow.Click -= oldHandler;
                }
                EventHandler handler = (object o, EventArgs arg) =>
                {
                    // Flips Expanded, then rotates the tapped arrow to match the new state.
                    MultiAccountCellElement.Expanded = !MultiAccountCellElement.Expanded;
                    DroidAnimation.RotateArrow(o as View, MultiAccountCellElement.Expanded);
                };
                _arrowHandlers[arrow] = handler;
                arrow.Click += handler;
                // A new constructor is made on each bind; Build clears the layout first, so rows
                // from an earlier item don't stay behind.
                LinearLayoutTableConstructor lTableConstructor = new LinearLayoutTableConstructor(GetItem(position) as MultiAccountCellElement);
                lTableConstructor.Build(holder.ItemView.FindViewById<LinearLayout>(Resource.Id.profile_card_bonus_linear_view));
            }
        }
        /// <summary>
        /// Flattens the by-time and by-period lists into one sequence with header markers, then
        /// inflates one child view per entry into a LinearLayout.
        /// </summary>
        private class LinearLayoutTableConstructor
        {
            /// <summary>
            /// The layout resource ids also act as view types, so the type chosen for a row is the
            /// layout that gets inflated.
            /// </summary>
            private static readonly int HeaderExpireType = Resource.Layout._template_profile_card_bonus_expire_header_table_item;
            private static readonly int HeaderHistoryType = Resource.Layout._template_profile_card_bonus_history_header_table_item;
            private static readonly int HistoryType = Resource.Layout._template_profile_card_bonus_history_table_item;
            private static readonly int ExpireType = Resource.Layout._template_profile_card_bonus_expire_table_item;
            /// <summary>
            /// Holds int markers (0 for the history header, 1 for the expiration header) mixed with
            /// view model entries, in display order.
            /// </summary>
            private readonly List<object> _data = new List<object>();
            public LinearLayoutTableConstructor(MultiAccountCellElement model)
            {
                var list = model.LifeTimesByTime;
                // Drops period entries whose activation and expiration amounts both equal zero.
                var expiration = model.LifeTimesByPeriod.Where(x => (x.ActivationAmount != 0 || x.ExpirationAmount != 0)).ToList();
                // A header is added only when its section has rows. Example: 3 by-time entries and
                // no kept period entries give [0, t1, t2, t3], four rows in all.
                if (list.Count > 0)
                {
                    _data.Add(0);
                }
                _data.AddRange(list);
                if (expiration.Count > 0)
                {
                    _data.Add(1);
                }
                _data.AddRange(expiration);
            }

            private object this[int position] => _data[position];
            /// <summary>
            /// An int becomes a header type, a by-time entry a history row and a by-period entry an
            /// expiration row; anything else maps to 0.
            /// </summary>
            private int GetItemViewType(int position)
            {
                return this[position] switch
                {
                    int i => i == 0 ? HeaderHistoryType : HeaderExpireType,
                    DetailedBalanceLifeTimeByTimeViewModel => HistoryType,
                    DetailedBalanceLifeTimeByPeriodViewModel => ExpireType,
                    _ => 0
                };
            }
            public void Build(LinearLayout linearLayout)
            {
                linearLayout.RemoveAllViews();
                // The inflater service of this context is expected to be MvvmCross's inflater.
                var inflater = (MvxLayoutInflater)linearLayout.Context.GetSystemService(Context.LayoutInflaterService);
                for (int i = 0; i < _data.Count; i++)
                {
                    int type = GetItemViewType(i);
                    // Inflated without attaching; AddView at the end of the loop appends it, so
                    // rows keep the order of _data.
                    var view = inflater.Inflate(type, linearLayout, false);
                    if (type == HeaderExpireType)
                    {
                        view.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_period_title).Text = Localize.GetText("ProfileCardViewModel.Texts.Headers.Period");
                        view.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_balance_title).Text = Localize.GetText("ProfileCardViewModel.Texts.Headers.Balance");
                    }
                    if (type == HeaderHistoryType)
                    {
                        view.FindViewById<TextView>(Resource.Id.profile_card_bonus_history_period_title).Text = Localize.GetText("ProfileCardViewModel.Texts.Headers.NextWeek");
                    }
                    if (type == ExpireType)
                    {
                        var model = (DetailedBalanceLifeTimeByPeriodViewModel)this[i];
                        var period = view.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_table_period);
                        // A Period value not listed here leaves the text the layout already holds.
                        switch (model.Period)
                        {
                            case Period.FromWeekToMonth:
                                period.Text = Localize.GetText("ProfileCardViewModel.Texts.Periods.FromWeekToMonth");
                                break;
                            case Period.FromMonthToYear:
                                period.Text = Localize.GetText("ProfileCardViewModel.Texts.Periods.FromMonthToYear");
                                break;
                            case Period.FromYear:
                                period.Text = Localize.GetText("ProfileCardViewModel.Texts.Periods.FromYear");
                                break;
                        }
                        var gain = view.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_table_gain);
                        // Example: an ActivationAmount of 1500 shows "+" before its formatted
                        // value, while 0 hides the view.
                        gain.Visibility = model.ActivationAmount.GetValueOrDefault() == 0 ? ViewStates.Gone : ViewStates.Visible;
                        // ActivationAmount and ExpirationAmount are nullable; a null amount is
                        // treated as zero and its view is hidden.
                        gain.Text = "+" + model.ActivationAmount.GetValueOrDefault().SeparateThrousandsWithSpace();
                        var withdraw = view.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_table_withdraw);
                        withdraw.Visibility = model.ExpirationAmount.GetValueOrDefault() == 0 ? ViewStates.Gone : ViewStates.Visible;
                        // Unlike the gain, the withdrawal gets no "+" prefix.
                        withdraw.Text = model.ExpirationAmount.GetValueOrDefault().SeparateThrousandsWithSpace();
                    }
                    if (type == HistoryType)
                    {
                        var model = (DetailedBalanceLifeTimeByTimeViewModel)this[i];
                        var amount = view.FindViewById<TextView>(Resource.Id.profile_card_bonus_history_table_amount);
                        var date = view.FindViewById<TextView>(Resource.Id.profile_card_bonus_history_table_date);
                        double? amountValue = model.Amount;
                        // A positive amount gets a "+" prefix; zero or a negative amount gets
                        // none.
                        amount.Text = (amountValue > 0 ? "+" : "") + amountValue.Value.SeparateThrousandsWithSpaceAndDecimal();
                        // Positive amounts and the rest get different text colors.
                        amount.SetTextColor(ColorStateList.ValueOf(Color.ParseColor(amountValue > 0 ? "#4CAF50" : "#FF5722")));
                        // Formats as two-digit day, month and year followed by 24-hour time.
                        date.Text = model.Date.Value.ToString("dd.MM.yy HH:mm");
                    }
                    linearLayout.AddView(view);
                }
            }
        }
    }
}
