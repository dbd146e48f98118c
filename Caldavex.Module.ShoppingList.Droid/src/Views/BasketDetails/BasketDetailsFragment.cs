/*
 * Shows one basket's products in a list with a text field for adding new ones. SetView builds the
 * list and its bound adapter, then attaches swipe handling. It then sets up the autocomplete field
 * and gives the view model a command that fills the field's hint dropdown. The protected virtual
 * Create and Bind methods are the steps a subclass can replace. Pressing Enter or Done in the
 * field inserts the typed product through the view model.
 */
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Core.Droid.Custom.RecyclerDecorations;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.ShoppingList.ViewModels.Elements;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;

namespace Caldavex.Module.ShoppingList.Droid.Views.BasketDetails
{
    [MvxViewFor(typeof(ShoppingBasketDetailsViewModel))]
    [Register("BasketDetailsFragment")]
    public class BasketDetailsFragment : BaseFragment<ShoppingBasketDetailsViewModel>
    {
        private InputMethodManager im;
        private AutoCompleteTextView autoTextView;
        protected BasketDetailsFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public BasketDetailsFragment() : base()
        {
        }

        protected override int FragmentId => Resource.Layout.basket_details_view;

        /// <summary>
        /// The order matters here. The adapter must exist before the swipe callback, which reads
        /// rows from it. The autocomplete field must be assigned before the hints command is set,
        /// because that command writes into the field.
        /// </summary>
        protected override void SetView(View view)
        {
            base.SetView(view);
            im = (InputMethodManager)Android.App.Application.Context.GetSystemService(Android.App.Application.InputMethodService);

            var recyclerView = this.CreateRecyclerView(view);
            var adapter = this.CreateRecyclerAdapter(recyclerView);
            recyclerView.SetAdapter(adapter);

            this.BindRecyclerView(recyclerView);
            // Swipes are handled by BasketDetailsItemTouchHelperCallback. Swiping a row toggles
            // the item's checked state; it does not remove the row.
            new ItemTouchHelper(new BasketDetailsItemTouchHelperCallback(Color.Red, ViewModel, adapter)).AttachToRecyclerView(recyclerView);

            autoTextView = CreateAutoCompleteTextView(view, recyclerView);
            // Each time the view model runs this command with a list of hints, a new ArrayAdapter
            // replaces the field's previous dropdown contents.
            ViewModel.AutocompletionHintsDownloaded = new MvvmCross.Commands.MvxCommand<List<string>>((res) => 
            {
                var hintsAdapter = new ArrayAdapter(Context, Android.Resource.Layout.SimpleDropDownItem1Line, res);
                autoTextView.Adapter = hintsAdapter;
            });
        }

        /// <summary>
        /// The RecyclerEmptyView is given a loader view and an empty-text view from the same
        /// layout, and gets a divider between rows.
        /// </summary>
        protected virtual RecyclerView CreateRecyclerView(View view)
        {
            var recyclerView = view.FindViewById<RecyclerEmptyView>(Resource.Id.basket_details_recycler_view);
            recyclerView.LoaderView = view.FindViewById<ProgressBar>(Resource.Id.basket_details_view_loader);
            recyclerView.EmptyView = view.FindViewById<TextView>(Resource.Id.basket_details_empty_text_view);
            recyclerView.AddItemDecoration(new SimpleDividerItemDecoration(Activity));

            return recyclerView;
        }

        /// <summary>
        /// This method is empty here. It is a hook a subclass can override to add bindings to the
        /// list.
        /// </summary>
        protected virtual void BindRecyclerView(RecyclerView recyclerView)
        {
        }

        /// <summary>
        /// Only ItemsSource is bound to the view model's Items. Row taps are handled by the holders
        /// and the expand logic, not by an ItemClick binding.
        /// </summary>
        protected virtual ExpandedRecyclerAdapter CreateRecyclerAdapter(RecyclerView recyclerView)
        {
            var adapter = new BasketDetailsRecyclerAdapter(recyclerView, (IMvxAndroidBindingContext)BindingContext);
            this.AddBindings(adapter, "ItemsSource Items");

            return adapter;
        }

        /// <summary>
        /// Sets up the product entry field. The keyboard is shown as soon as the view is built.
        /// </summary>
        protected virtual AutoCompleteTextView CreateAutoCompleteTextView(View view, RecyclerView recyclerView)
        {
            var autoTextView = view.FindViewById<AutoCompleteTextView>(Resource.Id.basket_details_auto_text_view);

            autoTextView.EditorAction += (s, e) => 
            {
                // The IME Done action and a hardware Enter key are both accepted, because some
                // keyboards send only one of them.
                if (((e.ActionId == Android.Views.InputMethods.ImeAction.Done || (e.Event?.KeyCode == Keycode.Enter))))
                {
                    var originText = (AutoCompleteTextView)s;
                    // Empty or whitespace-only text is ignored, and the event stays unhandled. For
                    // example, typing "  " and pressing Done adds nothing.
                    if (!string.IsNullOrEmpty(originText.Text) && !string.IsNullOrWhiteSpace(originText.Text))
                    {
                        ViewModel?.InsertProduct(originText.Text);
                        // After inserting, the field is cleared and the list jumps to row 0 so the
                        // user can see the list's first row.
                        originText.Text = null;
                        recyclerView.ScrollToPosition(0);
                        e.Handled = true;
                    }
                }
            };

            // Focus is requested and the soft keyboard is toggled with implicit show flags, so the
            // keyboard opens when the screen appears.
            autoTextView.RequestFocus();
            ((InputMethodManager)Android.App.Application.Context.GetSystemService(Android.App.Application.InputMethodService)).ToggleSoftInput(ShowFlags.Implicit, HideSoftInputFlags.NotAlways);

            return autoTextView;
        }
    }
}
