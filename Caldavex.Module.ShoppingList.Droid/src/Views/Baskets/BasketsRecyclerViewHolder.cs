/*
 * Drives one row of the basket list: a title field plus a "more" button. Pressing Done or Enter on
 * a non-blank title runs the row element's SaveCommand, locks the field, drops focus and hides the
 * keyboard. The "more" button opens a localized popup menu with copy, rename and delete. Rename
 * unlocks the title field and raises the keyboard, so the save path above can finish the edit. All
 * actions act on the holder's current DataContext, cast to ShoppingBasketCellElement.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Module.ShoppingList.ViewModels.Elements;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Module.ShoppingList.Droid.Views.Baskets
{
    public class BasketsRecyclerViewHolder : MvxRecyclerViewHolder
    {
        private readonly EditText titleEditText;


        public BasketsRecyclerViewHolder(View view, IMvxAndroidBindingContext bindingContext) : base(view, bindingContext)
        {
            this.titleEditText = ItemView.FindViewById<EditText>(Resource.Id.baskets_item_title_edit_text);
            // Turning off horizontal scrolling and allowing unlimited lines makes long titles wrap
            // instead of scrolling sideways.
            this.titleEditText.SetHorizontallyScrolling(false);
            this.titleEditText.SetMaxLines(int.MaxValue);

            this.titleEditText.EditorAction += ( sender, e ) => {
                // The element is read when the action fires, not when the holder is built, because
                // a recycled holder is bound to other items.
                if ( ( !( DataContext is ShoppingBasketCellElement element ) ) )
                {
                    return;
                }

                // e.Event can be null for soft keyboard actions, hence the null-conditional
                // KeyCode check.
                if ( ( ( e.ActionId == ImeAction.Done ) || ( e.Event?.KeyCode == Keycode.Enter ) ) )
                {
                    var editText = ( EditText ) sender;

                    // An empty or whitespace-only title is not saved, and the field stays
                    // editable.
                    if ( ( !string.IsNullOrEmpty( editText.Text ) ) && ( !string.IsNullOrWhiteSpace( editText.Text ) ) )
                    {
                        element.SaveCommand?.Execute( DataContext );

                        this.DisableTitleEdit();

                        this.titleEditText.ClearFocus();

                        ( ( InputMethodManager ) this.titleEditText.Context.GetSystemService( Context.InputMethodService ) ).HideSoftInputFromWindow( this.titleEditText.WindowToken, HideSoftInputFlags.None );

                        // The event is marked handled only after a save, so other key presses keep
                        // their default handling.
                        e.Handled = true;
                    }
                }
            };


            var moreButton = view.FindViewById<ImageButton>( Resource.Id.baskets_item_more_button );
            
            // When the layout has no more button, the row simply has no menu.
            if ( moreButton != null )
            {
                moreButton.Click += ( s, e ) => {
                    // A new popup is built on each click, themed through a ContextThemeWrapper
                    // around the view's context.
                    var popupMore = new AndroidX.AppCompat.Widget.PopupMenu( new ContextThemeWrapper( view.Context, Resource.Style.Belsazo_ShoppingBasket_PopupMenu ), moreButton, 5 );

                    popupMore.MenuInflater.Inflate( Resource.Menu.basket_item_more_menu, popupMore.Menu );

                    // Выпоняем локализацию пунктов меню
                    popupMore.Menu.FindItem( Resource.Id.basket_item_more_copy ).SetTitle( ( "ShoppingBasketsViewModel.Buttons.Copy" ).GetText() );

                    popupMore.Menu.FindItem( Resource.Id.basket_item_more_rename ).SetTitle( ( "ShoppingBasketsViewModel.Buttons.Rename" ).GetText() );

                    popupMore.Menu.FindItem( Resource.Id.basket_item_more_delete ).SetTitle( ( "ShoppingBasketsViewModel.Buttons.Remove" ).GetText() );


                    // This handler belongs to this popup instance only, so handlers do not pile up
                    // across clicks.
                    popupMore.MenuItemClick += ( menu, args ) => {
                        if ( ( args.Item.ItemId == Resource.Id.basket_item_more_copy ) )
                        {
                            ( this.DataContext as ShoppingBasketCellElement )?.CopyCommand?.Execute( DataContext );
                        }
                        else if ( ( args.Item.ItemId == Resource.Id.basket_item_more_rename ) )
                        {
                            // The field must be focusable before ShowKeyboard calls RequestFocus,
                            // so this order matters.
                            this.EnableTitleEdit();
                            this.ShowKeyboard();
                        }
                        else if ( ( args.Item.ItemId == Resource.Id.basket_item_more_delete ) )
                        {
                            ( this.DataContext as ShoppingBasketCellElement )?.RemoveCommand?.Execute( DataContext );
                        }
                    };

                    popupMore.Show();
                };
            }
        }

        /// <summary>
        /// Clearing both flags stops touches from focusing the field, so the title stays read-only
        /// until rename.
        /// </summary>
        protected void DisableTitleEdit()
        {
            this.titleEditText.FocusableInTouchMode = this.titleEditText.Focusable = false;
        }

        protected void EnableTitleEdit()
        {
            this.titleEditText.FocusableInTouchMode = this.titleEditText.Focusable = true;
        }

        /// <summary>
        /// Focuses the title, puts the caret after the existing text, then toggles the soft
        /// keyboard on.
        /// </summary>
        protected void ShowKeyboard()
        {
            this.titleEditText.RequestFocus();
            this.titleEditText.SetSelection( this.titleEditText.Text.Length );

            ( ( InputMethodManager ) Application.Context.GetSystemService( Context.InputMethodService ) ).ToggleSoftInput( ShowFlags.Implicit, HideSoftInputFlags.NotAlways );
        }
    }
}
