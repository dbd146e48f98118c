/*
 * Shows the client log list in an activity whose toolbar carries a collapsible search box.
 * OnCreate swaps the recycler view's adapter for a LogsRecyclerAdapter bound to the view model's
 * Items, then builds the search box. Typing writes SearchLine on the view model, and the two
 * toolbar buttons toggle SearchHide while resizing the search layout between a compact end-aligned
 * widget and a full-width field. The nested adapter colors each log line by its level.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core;
using AndroidX.AppCompat.Widget;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.ClientSettings.ViewModels;
using Caldavex.Module.ClientSettings.ViewModels.Elements;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Caldavex.Module.ClientSettings.Droid.Views
{
    [Activity(LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ClientLogsActivity : BaseActivity<ClientLogsViewModel>
    {
        protected override int ViewId => Resource.Layout.logs_view;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            var recyclerView = FindViewById<RecyclerEmptyView>(Resource.Id.logs_recyclerView);

            // Copying ItemTemplateSelector from the adapter the layout already attached keeps the
            // row template chosen there; ItemsSource is then driven by the Items binding below.
            var adapter = new LogsRecyclerAdapter(ViewModel, (IMvxAndroidBindingContext)BindingContext)
            {
                ItemTemplateSelector = recyclerView.Adapter.ItemTemplateSelector,
                ItemsSource = recyclerView.Adapter.ItemsSource,
            };

            var set = this.CreateBindingSet<ClientLogsActivity, ClientLogsViewModel>();
            set.Bind(adapter).For(v => v.ItemsSource).To(vm => vm.Items);
            set.Apply();

            recyclerView.SetAdapter(adapter);

            var layoutManager = new LinearLayoutManager(this);
            
            recyclerView.SetLayoutManager(layoutManager);

            CreateSearchView();
        }

        /// <summary>
        /// Base is not called, so Android's default back handling does not run; the view model's
        /// cancel command runs instead.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.CancelCommand.Execute();
        }

        private void CreateSearchView()
        {
            // Inflated without a parent, so the layout has no LayoutParameters until it is added
            // to the toolbar further down.
            var searchViewLayout = this.BindingInflate(Resource.Layout._template_search_view, null, false);

            var searchTextView = searchViewLayout.FindViewById<EditText>(Resource.Id.search_text);

            var searchCloseImageButton = searchViewLayout.FindViewById<ImageButton>(Resource.Id.search_close_imageButton);
            var searchStartImageButton = searchViewLayout.FindViewById<ImageButton>(Resource.Id.search_start_imageButton);

            searchTextView.Hint = Localize.GetText("ClientLogsViewModel.Placeholders.Search");

            // Every text change, including the clear done by the close button, is pushed to
            // SearchLine.
            searchTextView.TextChanged += (sender, args) => { ViewModel.SearchLine = searchTextView.Text; };

            searchCloseImageButton.Click += (sender, args) =>
            {
                // Setting the text to empty also fires TextChanged, which writes the same empty
                // value, so SearchLine ends empty either way.
                ViewModel.SearchLine = searchTextView.Text = "";
                ViewModel.SearchHide = !ViewModel.SearchHide;

                // Restores the collapsed shape: as wide as its content and pinned to the toolbar's
                // end, matching the initial layout set after AddView.
                if(searchViewLayout.LayoutParameters is Toolbar.LayoutParams layoutParams)
                {
                    layoutParams.Width = LinearLayout.LayoutParams.WrapContent;
                    layoutParams.Height = LinearLayout.LayoutParams.MatchParent;
                    layoutParams.Gravity = (int)GravityFlags.End;
                    searchViewLayout.LayoutParameters = layoutParams;
                }
            };

            searchStartImageButton.Click += (sender, args) =>
            {
                ViewModel.SearchHide = !ViewModel.SearchHide;

                var imm = GetSystemService(InputMethodService) as InputMethodManager;

                // When the field loses focus the keyboard is hidden using the window's token;
                // gaining focus does nothing.
                searchTextView.FocusChange += (e, args) =>
                {
                    if(args.HasFocus)
                    {
                        return;
                    }
                    else
                    {
                        imm?.HideSoftInputFromWindow(Window.DecorView.RootView.WindowToken, HideSoftInputFlags.None); 
                    }
                };

                // Focus is requested before the keyboard is forced open so typed text goes to the
                // search field.
                searchTextView.RequestFocus();
                imm?.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);

                if (searchViewLayout.LayoutParameters is Toolbar.LayoutParams layoutParams)
                {
                    layoutParams.Width = LinearLayout.LayoutParams.MatchParent;
                    layoutParams.Height = LinearLayout.LayoutParams.MatchParent;
                    searchViewLayout.LayoutParameters = layoutParams;
                }
            };

            FindViewById<Toolbar>(Resource.Id.belsazo_toolbar).AddView(searchViewLayout);

            // AddView gives the view the toolbar's default LayoutParams, which this pattern match
            // then adjusts; before AddView the match would fail because the inflated view has
            // none.
            if (searchViewLayout.LayoutParameters is Toolbar.LayoutParams layoutParams)
            {
                layoutParams.Width = LinearLayout.LayoutParams.WrapContent;
                layoutParams.Height = LinearLayout.LayoutParams.MatchParent;
                layoutParams.Gravity = (int)GravityFlags.End;
                searchViewLayout.LayoutParameters = layoutParams;
            }
        }

        public class LogsRecyclerAdapter : LoadOnDemandRecyclerAdapter
        {
            ClientLogsViewModel _viewModel { get; set; }

            public LogsRecyclerAdapter(ClientLogsViewModel viewmodel) : base() 
            {
                _viewModel = viewmodel;
            }

            public LogsRecyclerAdapter(ClientLogsViewModel viewmodel, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
            {
                _viewModel = viewmodel;
            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                // The base binds the row first, and the color is applied afterwards so it
                // overrides whatever the template set.
                base.OnBindViewHolder(holder, position);

                if(GetItem(position) is LogCellElement element)
                {
                    var textView = holder.ItemView.FindViewById<TextView>(Resource.Id.log_text_view);

                    // Rows are recycled, so every level sets a color: Warning gets one, Error and
                    // Critical share another, and all other levels fall back to black, clearing a
                    // color left by a previous row. Items that are not LogCellElement are left
                    // untouched.
                    if (element.LogLevel == Microsoft.Extensions.Logging.LogLevel.Warning)
                    {
                        textView.SetTextColor(Android.Graphics.Color.ParseColor("#f5a505"));
                    }
                    else if(element.LogLevel == Microsoft.Extensions.Logging.LogLevel.Error)
                    {
                        textView.SetTextColor(Android.Graphics.Color.ParseColor("#d6063a"));
                    }
                    else if (element.LogLevel == Microsoft.Extensions.Logging.LogLevel.Critical)
                    {
                        textView.SetTextColor(Android.Graphics.Color.ParseColor("#d6063a"));
                    }
                    else
                    {
                        textView.SetTextColor(Android.Graphics.Color.ParseColor("#000000"));
                    }
                }
            }
        }
    }
}
