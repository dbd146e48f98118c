/*
 * Shows the client settings list. OnCreate builds a vertical LinearLayout holding a
 * RecyclerEmptyView, binds the adapter's items and item clicks to the view model, and adds that
 * layout to the contentContainer frame of settings_view. The nested template selector maps each
 * CellElement to a view type. The nested adapter uses that type to inflate either the header
 * layout or a row built in code, and it fills non-header rows by hand. A Save menu item runs
 * SubmitCommand, and the back button runs CancelCommand instead of the default back handling.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using AndroidX.RecyclerView.Widget;

using Caldavex.Core.Droid.Custom.TemplateSelectors;
using Caldavex.Core.Enums;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.ClientSettings.Custom.RecyclerAdapters;
using Caldavex.Module.ClientSettings.ViewModels;
using Caldavex.Module.ClientSettings.ViewModels.Elements;

using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Module.ClientSettings.Droid.Views;

[Activity(
    LaunchMode = LaunchMode.SingleTop,
    ScreenOrientation = ScreenOrientation.Portrait
    )]
public class ClientSettingsActivity : BaseActivity<ClientSettingsViewModel>
{
    /// <summary>
    /// Kept in a field so OnResume can rebind every row.
    /// </summary>
    private MvxRecyclerAdapter adapter;
    private IMenuItem saveMenuItem;

    protected override int ViewId => Resource.Layout.settings_view;

    protected override void OnCreate(Bundle bundle)
    {
        base.OnCreate(bundle);

        // Recycler.

        var rootViewGroup = new LinearLayout(this)
        {
            Orientation = Orientation.Vertical,
            LayoutParameters = new LinearLayout.LayoutParams(-1, -1)
        };

        // A width and height of -1 are MATCH_PARENT, so the list fills the root group.
        var recyclerView = new RecyclerEmptyView(this, null)
        {
            LayoutParameters = new LinearLayout.LayoutParams(-1, -1)
        };

        rootViewGroup.AddView(recyclerView);

        // Rows are inflated with the layout inflater of the activity's binding context, and the
        // selector decides which row type each item gets.
        adapter = new ClientSettingsRecyclerAdapter((IMvxAndroidBindingContext)BindingContext)
        {
            ItemTemplateSelector = new ClientSettingsRecyclerTemplateSelector(),
        };

        // Items feeds the adapter's ItemsSource, which ConfigRecyclerAdapter converts before use.
        // Tapping a row sends its CellElement to ItemClickCommand. Apply must run before either
        // binding takes effect.
        var set = this.CreateBindingSet<ClientSettingsActivity, ClientSettingsViewModel>();
        set.Bind(adapter).For(v => v.ItemsSource).To(vm => vm.Items);
        set.Bind(adapter).For(v => v.ItemClick).To(vm => vm.ItemClickCommand);
        set.Apply();

        recyclerView.SetAdapter(adapter);
        recyclerView.SetLayoutManager(new LinearLayoutManager(this));
        FindViewById<FrameLayout>(Resource.Id.contentContainer).AddView(rootViewGroup);
    }

    protected override void OnResume()
    {
        base.OnResume();

        // Non-header rows get their text and switch state by assignment, not by binding. Changes
        // made to items while the activity was in the background appear only once every row is
        // rebound here.
        adapter?.NotifyDataSetChanged();
    }

    public override bool OnCreateOptionsMenu(IMenu menu)
    {
        saveMenuItem = menu
            .Add(0, 0, 0, "Save");

        saveMenuItem.SetShowAsAction(ShowAsAction.IfRoom);

        return true;
    }

    public override bool OnOptionsItemSelected(IMenuItem item)
    {
        // Until OnCreateOptionsMenu has run, saveMenuItem is null, so the comparison is false and
        // the base handler runs.
        if (item.ItemId == saveMenuItem?.ItemId)
        {
            ViewModel?.SubmitCommand?.Execute();

            return true;
        }

        return base.OnOptionsItemSelected(item);
    }

    public override void OnBackPressed()
    {
        // The base handler is not called, so the activity does not finish here by itself. What
        // happens next is up to CancelCommand.
        ViewModel.CancelCommand.Execute();
    }

    private class ClientSettingsRecyclerTemplateSelector : CellElementRecyclerTemplateSelector
    {
        /// <summary>
        /// Headers use their layout resource id as the view type, which lets InflateViewForHolder
        /// hand them to the base inflater. Type 1 selects the switch row and type 2 the two-line
        /// text row.
        /// </summary>
        protected override int SelectItemViewType(Caldavex.Core.ViewModels.Elements.CellElement forItemObject)
        {
            if (forItemObject.Type == CellElementType.Header)
            {
                return Resource.Layout.cell_header_template;
            }

            if (forItemObject is CheckedCellElement)
            {
                return 1;
            }

            return 2;
        }
    }

    private class ClientSettingsRecyclerAdapter : ConfigRecyclerAdapter
    {
        /// <summary>
        /// These ids are given to the views built in InflateViewForHolder and looked up again in
        /// OnBindViewHolder, and each lookup searches only within one row's view.
        /// </summary>
        private const int BaseHeaderTextViewId = 0;
        private const int BaseTextViewId = 1;
        private const int SwitchTextViewId = 2;
        private const int SwitchViewId = 3;

        public ClientSettingsRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = GetItem(position);

            // Header rows are bound by MvvmCross through the header layout, so the manual filling
            // below is skipped.
            if (item is Caldavex.Core.ViewModels.Elements.CellElement cell && cell.Type == CellElementType.Header)
            {
                base.OnBindViewHolder(holder, position);

                return;
            }

            if (item is CheckedCellElement checkedCell)
            {
                var switchTextView = (TextView)holder.ItemView.FindViewById(SwitchTextViewId);
                switchTextView.Text = checkedCell.Text;

                var switchView = (Switch)holder.ItemView.FindViewById(SwitchViewId);
                switchView.Checked = checkedCell.IsChecked;
            }
            else
            {
                // Any item that is neither a header nor a CheckedCellElement must be a
                // ClientSettingsCellElement, or this cast throws InvalidCastException.
                var clientSettingsCell = (ClientSettingsCellElement)item;

                var headerView = (TextView)holder.ItemView.FindViewById(BaseHeaderTextViewId);
                headerView.Text = clientSettingsCell.Text;

                var textView = (TextView)holder.ItemView.FindViewById(BaseTextViewId);
                textView.Text = clientSettingsCell.DetailText;
            }

            ((IMvxRecyclerViewHolder)holder).DataContext = item;

            // Raises the bound notification that the base method would raise. The holder's
            // DataContext was set to the item just before, and the click handlers in
            // ConfigRecyclerAdapter read that value.
            OnMvxViewHolderBound(new MvvmCross.DroidX.RecyclerView.Model.MvxViewHolderBoundEventArgs(position, item, holder));
        }

        protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            if (viewType == Resource.Layout.cell_header_template)
            {
                return base.InflateViewForHolder(parent, viewType, bindingContext);
            }

            var context = bindingContext.LayoutInflaterHolder.LayoutInflater.Context;
            var metrics = context.Resources.DisplayMetrics;

            // -1 by -2 means full width and wrap-content height. ApplyDimension with Px returns
            // its value unchanged, so the margins are 8, 12 and 12 raw pixels.
            var params2 = new LinearLayout.LayoutParams(-1, -2)
            {
                LeftMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Px, 8, metrics),
                TopMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Px, 12, metrics),
                BottomMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Px, 12, metrics)
            };

            switch (viewType)
            {
                // View type 2, and any other type that is neither 1 nor the header layout, gets a
                // vertical row with the title above the detail text.
                default:
                    {
                        var rootViewGroup = new LinearLayout(context)
                        {
                            Orientation = Orientation.Vertical,
                            LayoutParameters = params2
                        };

                        var params1 = new LinearLayout.LayoutParams(-1, -2);

                        var textView = new TextView(context)
                        {
                            LayoutParameters = params1,
                            TextSize = TypedValue.ApplyDimension(ComplexUnitType.Sp, 6, metrics),
                            Id = BaseHeaderTextViewId,
                        };
                        textView.SetTextColor(Android.Graphics.Color.Black);

                        var detailTextView = new TextView(context)
                        {
                            LayoutParameters = params1,
                            TextSize = TypedValue.ApplyDimension(ComplexUnitType.Sp, 4, metrics),
                            Id = BaseTextViewId,
                        };

                        rootViewGroup.AddView(textView);
                        rootViewGroup.AddView(detailTextView);

                        return rootViewGroup;
                    }

                case 1:
                    {
                        var rootViewGroup = new LinearLayout(context)
                        {
                            Orientation = Orientation.Horizontal,
                            LayoutParameters = params2
                        };

                        // A wrap-content size with weight 1 lets the label take the leftover
                        // width, which pushes the switch to the end of the row.
                        var textView = new TextView(context)
                        {
                            LayoutParameters = new LinearLayout.LayoutParams(-2, -2, 1),
                            TextSize = TypedValue.ApplyDimension(ComplexUnitType.Sp, 6, metrics),
                            Id = SwitchTextViewId,
                        };
                        textView.SetTextColor(Android.Graphics.Color.Black);

                        // Because it is disabled, the switch cannot be toggled by touch. It only
                        // shows IsChecked as set in OnBindViewHolder.
                        var onlineSwitchView = new Switch(context)
                        {
                            Id = SwitchViewId,
                            Enabled = false
                        };

                        rootViewGroup.AddView(textView);
                        rootViewGroup.AddView(onlineSwitchView);

                        return rootViewGroup;
                    }
            }
        }
    }
}
