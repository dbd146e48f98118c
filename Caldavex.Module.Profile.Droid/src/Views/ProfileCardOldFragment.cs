/*
 * Shows the old-style card screen: a recycler of account cells, a button that flips between
 * barcode and QR mode, and a full-brightness dialog with the code that opens when a code area is
 * tapped. The recycler's adapter rebuilds each cell's bonus table on every bind. It does this
 * through a helper that flattens the cell's history and expiry entries, plus header markers, into
 * one list and inflates one row per entry into a plain LinearLayout. Expansion is stored on the
 * cell element, so it follows the data rather than the recycled view.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.Animation;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Android.Material.FloatingActionButton;
using AndroidX.AppCompat.App;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using Fragment = AndroidX.Fragment.App.Fragment;
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.Droid.Custom.Views;
using Caldavex.Module.Profile.ViewModels;
using Caldavex.Module.Profile.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Profile.Droid.Views
{
    [Register("ProfileCardOldFragment")]
    public class ProfileCardOldFragment : BaseFragment<IProfileCardOldViewModel>
    {
        protected override int FragmentId => Resource.Layout.profile_card_view_old;

        /// <summary>
        /// The adapter receives this fragment's binding context, so the cell bindings resolve
        /// against the same view model context; after that the mode button and the code areas are
        /// hooked up.
        /// </summary>
        protected override void SetView(View view)
        {
            var multiAccountAdapter = new MultiAccountAdapter((IMvxAndroidBindingContext)BindingContext);

            view.FindViewById<MvxRecyclerView>(Resource.Id.profile_card_view_recycler_view).Adapter = multiAccountAdapter;

            var cardTypeSelectorButton = view.FindViewById<FloatingActionButton>(Resource.Id.card_type_selector_button);

            // Each tap flips the mode first and then picks the icon from the new value: true shows
            // ic_barcode and false shows ic_qrcode.
            cardTypeSelectorButton.Click += (o, arg) =>
            {
                ViewModel.QrModeSelector = !ViewModel.QrModeSelector;
                cardTypeSelectorButton.SetImageResource(
                    ViewModel.QrModeSelector ? Resource.Drawable.ic_barcode : Resource.Drawable.ic_qrcode);
            };

            AddBarQRCode(view);
        }


        /// <summary>
        /// Either code layout may be absent from the inflated view, so each one is checked before
        /// it subscribes; both open the same dialog. Because the method is virtual, subclasses can
        /// replace it.
        /// </summary>
        protected virtual void AddBarQRCode(View view)
        {
            var barCodeButtonLayout = view.FindViewById<LinearLayout>(Resource.Id.profile_barcode_layout);

            var qrCodeButtonLayout = view.FindViewById<ConstraintLayout>(Resource.Id.profile_qrcode_layout);

            if (barCodeButtonLayout != null)
            {
                barCodeButtonLayout.Click += BarQRCodeClickEvent;
            }

            if (qrCodeButtonLayout != null)
            {
                qrCodeButtonLayout.Click += BarQRCodeClickEvent;
            }
        }

        /// <summary>
        /// Click handler shared by both code areas; it does nothing while the view model reports a
        /// QR code error.
        /// </summary>
        protected void BarQRCodeClickEvent(object o, EventArgs eventArgs)
        {
            if (ViewModel.ShowQrCodeError)
            {
                return;
            }

            var builder = new AlertDialog.Builder(Context, 16973838);
            // BindingInflate applies this fragment's bindings to the code layout, so its content
            // comes from the same view model. The layout is not attached to a parent because the
            // dialog hosts it.
            var contentView = (ViewGroup) this.BindingInflate(Resource.Layout._include_bar_qr_code_layout, null, false);
            var constraintLayout = contentView.FindViewById<ConstraintLayout>(Resource.Id.qr_bar_code_constrain_layout);

            builder.SetView(contentView);
            var alertDialog = builder.Create();

            // Tapping anywhere on the code area closes the dialog.
            constraintLayout.Click += (by, s) =>
            {
                alertDialog.Cancel();
            };

            alertDialog.Show();

            // Brightness is raised on the dialog's own window, so it applies to that window and
            // not to the activity's window.
            SetHighBrightness(alertDialog.Window);
        }

        /// <summary>
        /// The window's current attributes are copied first so that only the brightness changes. 1f
        /// is the top of the 0-to-1 brightness scale, and assigning Attributes back applies the
        /// change.
        /// </summary>
        private void SetHighBrightness(Window window)
        {
            var layoutParams = new WindowManagerLayoutParams();
            layoutParams.CopyFrom(window.Attributes);
            layoutParams.ScreenBrightness = 1f;
            window.Attributes = layoutParams;
        }

        /// <summary>
        /// Recycler adapter for the account cells; on top of the normal MvvmCross item binding, it
        /// adds the expand arrow and the bonus table.
        /// </summary>
        public class MultiAccountAdapter : MvxRecyclerAdapter
        {
            public MultiAccountAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
            {
            }

            protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
            {
                return base.InflateViewForHolder(parent, viewType, bindingContext);
            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                base.OnBindViewHolder(holder, position);

                // The handler is added once per holder and reads the holder's current item when
                // tapped.
                var arrowImage = holder.ItemView.FindViewById<ImageView>(Resource.Id.profile_card_bonus_view_arrow_image);
                // Holders are recycled and bound many times, so the Tag records that the arrow
                // already has its handler. Without this check, handlers would stack up and a
                // single tap would toggle the cell several times.
                if (arrowImage.Tag == null)
                {
                    arrowImage.Tag = Java.Lang.Boolean.True;
                    arrowImage.Click += (o, arg) =>
                    {
                        // The position is read when the tap happens because by then the holder may
                        // show another item. NoPosition means the holder is bound to no item, so
                        // the tap is ignored.
                        var currentPosition = holder.AdapterPosition;
                        if (currentPosition == RecyclerView.NoPosition)
                        {
                            return;
                        }

                        var currentElement = GetItem(currentPosition) as MultiAccountCellElement;
                        // The new expansion value is stored on the element, and the arrow is
                        // rotated to match it.
                        currentElement.Expanded = !currentElement.Expanded;
                        DroidAnimation.RotateArrow(o as View, currentElement.Expanded);
                    };
                }

                // The table is rebuilt on every bind because the holder may have shown a different
                // item before.
                var constructor = new LinearLayoutTableConstructor(GetItem(position) as MultiAccountCellElement);
                constructor.Build(holder.ItemView.FindViewById<LinearLayout>(Resource.Id.profile_card_bonus_linear_view));
            }
        }

        /// <summary>
        /// Turns one cell element into an ordered list of rows and fills a LinearLayout with it.
        /// The order is history header, history entries, expiry header, expiry entries, and each
        /// header appears only when its section has entries.
        /// </summary>
        private class LinearLayoutTableConstructor
        {
            /// <summary>
            /// Each view type is the row's own layout resource, so Build can inflate the type
            /// directly.
            /// </summary>
            private static readonly int HeaderExpireType = Resource.Layout._template_profile_card_bonus_expire_header_table_item;
            private static readonly int HeaderHistoryType = Resource.Layout._template_profile_card_bonus_history_header_table_item;
            private static readonly int HistoryType = Resource.Layout._template_profile_card_bonus_history_table_item;
            private static readonly int ExpireType = Resource.Layout._template_profile_card_bonus_expire_table_item;

            /// <summary>
            /// Mixed row list: the ints 0 and 1 mark the history and expiry headers, and every
            /// other item is an entry view model.
            /// </summary>
            private readonly List<object> _data = new List<object>();

            public LinearLayoutTableConstructor(MultiAccountCellElement model)
            {
                var historyData = model.LifeTimesByTime;
                // Period rows whose amounts both equal zero are dropped before the header check,
                // so a section made only of such rows gets no header.
                var expireData = model.LifeTimesByPeriod
                    .Where(x => x.ActivationAmount != 0 || x.ExpirationAmount != 0)
                    .ToList();

                // Example: two history entries and three period entries, one of them with both
                // amounts zero, give [0, h1, h2, 1, e1, e2], which is six rows.
                if (historyData.Count > 0)
                {
                    _data.Add(0);
                }

                _data.AddRange(historyData);

                if (expireData.Count > 0)
                {
                    _data.Add(1);
                }

                _data.AddRange(expireData);
            }

            private object this[int position] => _data[position];

            private int GetItemViewType(int position)
            {
                var obj = this[position];

                // Chooses the row type from the item's runtime type: an int header marker, a
                // history entry or an expiry entry. Any other item maps to 0.
                switch (obj)
                {
                    case int headId:
                        // 0 marks the history header; any other int marks the expiry header.
                        return headId == 0 ? HeaderHistoryType : HeaderExpireType;

                    case DetailedBalanceLifeTimeByTimeViewModel _:
                        return HistoryType;

                    case DetailedBalanceLifeTimeByPeriodViewModel _:
                        return ExpireType;
                    default:
                        return default;
                }
            }

            public void Build(LinearLayout linearLayout)
            {
                // The same LinearLayout comes back on every bind, so the old rows are cleared
                // first; otherwise rows from earlier binds would pile up.
                linearLayout.RemoveAllViews();
                // The inflater is cast to MvxLayoutInflater, so the context has to supply the
                // MvvmCross inflater.
                var inflater = (MvxLayoutInflater)linearLayout.Context.GetSystemService("layout_inflater");

                for (var position = 0; position < _data.Count; position++)
                {
                    var viewType = GetItemViewType(position);
                    // The row is inflated with the parent so it gets layout parameters, but it is
                    // not attached; AddView below appends it in list order.
                    var view = inflater.Inflate(viewType, linearLayout, false);

                    if (viewType == HeaderExpireType)
                    {
                        // Header texts use localization keys built from the view model name, for
                        // example ProfileCardOldViewModel.Texts.Headers.Period.
                        view.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_period_title).Text = Localize.GetText($"{nameof(ProfileCardOldViewModel)}.Texts.Headers.Period");
                        view.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_balance_title).Text = Localize.GetText($"{nameof(ProfileCardOldViewModel)}.Texts.Headers.Balance");
                    }

                    if (viewType == HeaderHistoryType)
                    {
                        view.FindViewById<TextView>(Resource.Id.profile_card_bonus_history_period_title).Text = Localize.GetText($"{nameof(ProfileCardOldViewModel)}.Texts.Headers.NextWeek");
                    }

                    if (viewType == ExpireType)
                    {
                        var model = (DetailedBalanceLifeTimeByPeriodViewModel) this[position];
                        var textView = view.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_table_period);

                        // Only three periods have texts; any other value leaves the template's
                        // text unchanged.
                        switch (model.Period)
                        {
                            case Period.FromWeekToMonth:
                                textView.Text = Localize.GetText($"{nameof(ProfileCardOldViewModel)}.Texts.Periods.FromWeekToMonth");
                                break;
                            case Period.FromMonthToYear:
                                textView.Text = Localize.GetText($"{nameof(ProfileCardOldViewModel)}.Texts.Periods.FromMonthToYear");
                                break;
                            case Period.FromYear:
                                textView.Text = Localize.GetText($"{nameof(ProfileCardOldViewModel)}.Texts.Periods.FromYear");
                                break;
                        }

                        // The gain cell is hidden when the activation amount is null or zero.
                        view.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_table_gain).Visibility = model.ActivationAmount.GetValueOrDefault() == 0 ? ViewStates.Gone : ViewStates.Visible;
                        // A null amount is treated as zero; a zero amount is still written
                        // but hidden by the line above.
                        view.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_table_gain).Text = "+" + model.ActivationAmount.GetValueOrDefault().SeparateThrousandsWithSpace();
                        // The withdrawal cell follows the same rule, and its text gets no sign
                        // prefix.
                        view.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_table_withdraw).Visibility = model.ExpirationAmount.GetValueOrDefault() == 0 ? ViewStates.Gone : ViewStates.Visible;
                        view.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_table_withdraw).Text = model.ExpirationAmount.GetValueOrDefault().SeparateThrousandsWithSpace();
                    }

                    if (viewType == HistoryType)
                    {
                        var model = (DetailedBalanceLifeTimeByTimeViewModel) this[position];
                        var amountTextView = view.FindViewById<TextView>(Resource.Id.profile_card_bonus_history_table_amount);
                        var timeTextView = view.FindViewById<TextView>(Resource.Id.profile_card_bonus_history_table_date);
                        var amount = model.Amount;

                        // Only positive amounts get a "+"; zero and negative amounts get no added
                        // prefix.
                        var symbol = amount > 0 ? "+" : "";
                        amountTextView.Text =
                            symbol + amount.Value.SeparateThrousandsWithSpaceAndDecimal();

                        // Positive amounts get one colour, and zero or negative amounts get the
                        // other.
                        amountTextView.SetTextColor(ColorStateList.ValueOf(Color.ParseColor(amount > 0 ? "#4CAF50" : "#FF5722")));

                        // The date is shown as two-digit day, month and year separated by dots,
                        // followed by the time in 24-hour hours and minutes.
                        timeTextView.Text = model.Date.Value.ToString("dd.MM.yy HH:mm");
                    }

                    linearLayout.AddView(view);
                }
            }
        }
    }
}
