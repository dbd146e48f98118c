/*
 * Shows a profile card screen: a recycler list of account cells, a floating button that switches
 * between QR and barcode mode, and a dialog that shows the code at raised screen brightness.
 * SetView attaches the adapter and the button handler, then AddBarQRCode attaches the dialog
 * handler to whichever code layouts the layout contains. On each bind, the adapter gives the
 * cell's arrow a listener that flips the element's Expanded flag. It also rebuilds the cell's rows
 * through LinearLayoutTableConstructor, which flattens the element's two lifetime lists into one
 * sequence, with int markers standing for the section headers.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.FloatingActionButton;
using Caldavex.Core;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Extensions;
using Caldavex.Module.Profile.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Module.Profile.Droid.Views
{
    [Register(nameof(ProfileCardFragmentOld))]
    public class ProfileCardFragmentOld : BaseFragment<IProfileCardViewModelOld>
    {
        protected override int FragmentId => Resource.Layout.profile_card_view_old;

        protected override void SetView(View view)
        {
            // The adapter shares the fragment's binding context, so its cells bind against the
            // same data context; the cast throws if BindingContext is not an
            // IMvxAndroidBindingContext.
            var adapter = new MultiAccountAdapter((IMvxAndroidBindingContext) BindingContext);
            view.FindViewById<MvxRecyclerView>(Resource.Id.profile_card_view_recycler_view).Adapter = adapter;

            var cardTypeSelectorButton = view.FindViewById<FloatingActionButton>(Resource.Id.card_type_selector_button);
            // Each tap inverts QrModeSelector, then shows the barcode icon while QR mode is on and
            // the QR icon while it is off.
            cardTypeSelectorButton.Click += (e, o) =>
            {
                ViewModel.QrModeSelector = !ViewModel.QrModeSelector;
                cardTypeSelectorButton.SetImageResource(ViewModel.QrModeSelector
                    ? Resource.Drawable.ic_barcode
                    : Resource.Drawable.ic_qrcode);
            };

            AddBarQRCode(view);
        }

        /// <summary>
        /// Either code layout may be missing from the inflated view, so each is checked for null
        /// before its Click handler is attached.
        /// </summary>
        protected virtual void AddBarQRCode(View view)
        {
            var barcodeLayout = view.FindViewById<LinearLayout>(Resource.Id.profile_barcode_layout);
            var qrCodeLayout = view.FindViewById<ConstraintLayout>(Resource.Id.profile_qrcode_layout);

            if (barcodeLayout != null)
                barcodeLayout.Click += BarQRCodeClickEvent;

            if (qrCodeLayout != null)
                qrCodeLayout.Click += BarQRCodeClickEvent;
        }

        protected void BarQRCodeClickEvent(object o, System.EventArgs eventArgs)
        {
            // While ShowQrCodeError is set, taps open no dialog.
            if (ViewModel.ShowQrCodeError)
                return;

            var alertDialogBuilder = new AndroidX.AppCompat.App.AlertDialog.Builder(Context, 16973838);
            // Inflated through the binding-aware inflater with a null root and attachToRoot false,
            // so the view stays detached until SetView puts it in the dialog.
            var barQrCodeLayoutView =
                (ViewGroup) this.BindingInflate(Resource.Layout._include_bar_qr_code_layout, null, false);
            var barQrCodeLayout =
                barQrCodeLayoutView.FindViewById<ConstraintLayout>(Resource.Id.qr_bar_code_constrain_layout);
            alertDialogBuilder.SetView(barQrCodeLayoutView);
            var alertDialog = alertDialogBuilder.Create();
            // Dismissing the dialog with back raises CancelEvent, which restores brightness.
            alertDialog.CancelEvent += (by, s) =>
            {
                ViewModel.LowerBrightness();
                alertDialog.Cancel();
            };
            // A tap on the code itself also restores brightness and cancels the dialog.
            barQrCodeLayout.Click += (@do, s) =>
            {
                ViewModel.LowerBrightness();
                alertDialog.Cancel();
            };
            // Brightness is raised before Show; both handlers above lower it again on close.
            ViewModel.RaiseBrightness();
            alertDialog.Show();
        }

        public class MultiAccountAdapter : MvxRecyclerAdapter
        {
            /// <summary>
            /// Keeps the element it was created for, so a tap toggles that element's Expanded
            /// state.
            /// </summary>
            private class ArrowClickListener : Java.Lang.Object, View.IOnClickListener
            {
                private readonly MultiAccountCellElement _element;

                public ArrowClickListener(MultiAccountCellElement element)
                {
                    _element = element;
                }

                public void OnClick(View v)
                {
                    _element.Expanded = !_element.Expanded;
                    // Rotates the tapped arrow to match the element's new Expanded value.
                    DroidAnimation.RotateArrow(v, _element.Expanded);
                }
            }

            public MultiAccountAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
            {
            }

            protected override View InflateViewForHolder(ViewGroup parent, int viewType,
                IMvxAndroidBindingContext bindingContext)
            {
                return base.InflateViewForHolder(parent, viewType, bindingContext);
            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                base.OnBindViewHolder(holder, position);

                // GetItem is cast with as, so an item of another type yields null, and the
                // LinearLayoutTableConstructor constructor below then throws a
                // NullReferenceException when it reads LifeTimesByTime.
                var MultiAccountCellElement = GetItem(position) as MultiAccountCellElement;
                // The listener is set on each bind and replaces the one from any earlier bind, so
                // one tap flips Expanded of the element currently shown exactly once.
                holder.ItemView.FindViewById<ImageView>(Resource.Id.profile_card_bonus_view_arrow_image)
                    .SetOnClickListener(new ArrowClickListener(MultiAccountCellElement));
                // The rows are rebuilt on every bind because a recycled ItemView still holds the
                // rows of the item it showed before.
                var lineTable =
                    new LinearLayoutTableConstructor(GetItem(position) as MultiAccountCellElement);
                lineTable.Build(holder.ItemView.FindViewById<LinearLayout>(Resource.Id.profile_card_bonus_linear_view));
            }
        }

        /// <summary>
        /// Builds plain child views into a LinearLayout instead of using a nested recycler, so all
        /// rows are created at once and none are reused.
        /// </summary>
        private class LinearLayoutTableConstructor
        {
            /// <summary>
            /// The four layout resource ids also serve as row types, so GetItemViewType's result
            /// can be passed straight to Inflate.
            /// </summary>
            private static readonly int HeaderExpireType = Resource.Layout._template_profile_card_bonus_expire_header_table_item;
            private static readonly int HeaderHistoryType = Resource.Layout._template_profile_card_bonus_history_header_table_item;
            private static readonly int HistoryType = Resource.Layout._template_profile_card_bonus_history_table_item;
            private static readonly int ExpireType = Resource.Layout._template_profile_card_bonus_expire_table_item;
            /// <summary>
            /// Holds int markers (0 for the history header, 1 for the expire header) mixed with
            /// lifetime view models, in display order.
            /// </summary>
            private readonly List<object> _data = new List<object>();

            private object this[int position] => _data[position];

            public LinearLayoutTableConstructor(MultiAccountCellElement model)
            {
                var LifeTimesByTime = model.LifeTimesByTime;
                // Period entries whose activation and expiration amounts are both zero are
                // dropped, so they get neither a row nor a header.
                var LifeTimesByPeriod =
                    model.LifeTimesByPeriod.Where(x => x.ActivationAmount != 0 || x.ExpirationAmount != 0).ToList();

                // A header marker is added only when its list is non-empty; with two time entries
                // and one kept period entry, _data is [0, t1, t2, 1, p1], which gives five rows.
                if (LifeTimesByTime.Count > 0)
                    _data.Add(0);

                _data.AddRange(LifeTimesByTime);

                if (LifeTimesByPeriod.Count > 0)
                    _data.Add(1);

                _data.AddRange(LifeTimesByPeriod);
            }

            private int GetItemViewType(int position)
            {
                var item = this[position];

                int typeViewHolder;
                if (item is int itemType)
                {
                    // Marker 0 maps to the history header; any other int, which here can only be
                    // 1, maps to the expire header.
                    typeViewHolder = itemType == 0 ? HeaderHistoryType : HeaderExpireType;
                }
                else
                {
                    // An object of any other type maps to 0, which matches none of the branches in
                    // Build.
                    typeViewHolder = item switch
                    {
                        DetailedBalanceLifeTimeByTimeViewModel _ => HistoryType,
                        DetailedBalanceLifeTimeByPeriodViewModel _ => ExpireType,
                        _ => 0
                    };
                }

                return typeViewHolder;
            }

            public void Build(LinearLayout linearLayout)
            {
                // Views left from an earlier Build are cleared first, so rows do not pile up on a
                // rebind.
                linearLayout.RemoveAllViews();

                // The cast assumes the context returns MvvmCross's inflater; any other inflater
                // makes it throw InvalidCastException.
                var layoutInflater =
                    (MvvmCross.Platforms.Android.Binding.Views.MvxLayoutInflater) linearLayout.Context
                        .GetSystemService(
                            Android.Content.Context.LayoutInflaterService);

                for (var index = 0; index < _data.Count; index++)
                {
                    var itemViewType = GetItemViewType(index);
                    // The parent is passed so its layout parameters apply, but attachToRoot is
                    // false because each row is added explicitly at the end of the loop.
                    var materialTableItem =
                        layoutInflater.Inflate(itemViewType, linearLayout, false);

                    if (itemViewType == HeaderExpireType)
                    {
                        materialTableItem.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_period_title)
                            .Text = Localize.GetText("ProfileCardViewModelOld.Texts.Headers.Period");
                        materialTableItem.FindViewById<TextView>(
                                Resource.Id.profile_card_bonus_expire_balance_title)
                            .Text = Localize.GetText("ProfileCardViewModelOld.Texts.Headers.Balance");
                    }

                    // The history header only needs its title set, and this check begins the
                    // else-if chain that fills the data rows.
                    if (itemViewType == HeaderHistoryType)
                        materialTableItem
                                .FindViewById<TextView>(Resource.Id.profile_card_bonus_history_period_title).Text =
                            Localize.GetText("ProfileCardViewModelOld.Texts.Headers.NextWeek");

                    else if (itemViewType == ExpireType)
                    {
                        var item = (DetailedBalanceLifeTimeByPeriodViewModel) this[index];
                        var periodDescriptionTemplate =
                            materialTableItem.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_table_period);
                        // A Period value outside these three cases leaves the template's own text
                        // in place.
                        switch (item.Period)
                        {
                            case Period.FromWeekToMonth:
                                periodDescriptionTemplate.Text =
                                    Localize.GetText("ProfileCardViewModelOld.Texts.Periods.FromWeekToMonth");
                                break;
                            case Period.FromMonthToYear:
                                periodDescriptionTemplate.Text =
                                    Localize.GetText("ProfileCardViewModelOld.Texts.Periods.FromMonthToYear");
                                break;
                            case Period.FromYear:
                                periodDescriptionTemplate.Text = Localize.GetText("ProfileCardViewModelOld.Texts.Periods.FromYear");
                                break;
                        }
                        
                        // A zero amount hides its column, but the text is still set, so Value must
                        // be non-null even for hidden amounts.
                        materialTableItem.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_table_gain)
                            .Visibility = item.ActivationAmount != 0 ? ViewStates.Visible : ViewStates.Gone;
                        // Gains get an explicit "+" prefix here; withdrawals get no sign from this
                        // code and show whatever the formatter produces.
                        materialTableItem.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_table_gain).Text =
                            "+" + item.ActivationAmount.Value.SeparateThrousandsWithSpace();
                        materialTableItem.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_table_withdraw)
                            .Visibility = item.ExpirationAmount != 0 ? ViewStates.Visible : ViewStates.Gone;
                        materialTableItem.FindViewById<TextView>(Resource.Id.profile_card_bonus_expire_table_withdraw)
                            .Text = item.ExpirationAmount.Value.SeparateThrousandsWithSpace();
                    }
                    else if (itemViewType == HistoryType)
                    {
                        var item = (DetailedBalanceLifeTimeByTimeViewModel) this[index];
                        var textView =
                            materialTableItem.FindViewById<TextView>(Resource.Id.profile_card_bonus_history_table_amount);
                        var textViewDate = materialTableItem.FindViewById<TextView>(Resource.Id.profile_card_bonus_history_table_date);
                        var amount = item.Amount;
                        // Only positive amounts get "+", and they are drawn green; zero and
                        // negative amounts are drawn orange-red.
                        var plus = amount > 0 ? "+" : "";
                        textView.Text = plus + amount.Value.SeparateThrousandsWithSpaceAndDecimal();
                        textView.SetTextColor(amount > 0
                            ? ColorStateList.ValueOf(Color.ParseColor("#4CAF50"))
                            : ColorStateList.ValueOf(Color.ParseColor("#FF5722")));
                        // Uses a two-digit day, month and year followed by 24-hour hours and
                        // minutes.
                        textViewDate.Text =
                            item.Date.Value.ToString("dd.MM.yy HH:mm");
                    }

                    // Rows are appended in _data order, so each header directly precedes its own
                    // entries.
                    linearLayout.AddView(materialTableItem);
                }
            }
        }
    }
}
