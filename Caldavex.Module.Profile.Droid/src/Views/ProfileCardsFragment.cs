/*
 * Lists the user's cards, showing an empty-state text when there are none. An add-card menu item
 * is visible or hidden according to CanSetCard, and choosing it runs the view model's add command.
 */
using System;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.Widget;
using Android.OS;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Views;

namespace Caldavex.Module.Profile.Droid.Views
{

	[Register("ProfileCardsFragment")]
	public class ProfileCardsFragment : BaseFragment<IProfileCardsViewModel>
	{
        /// <summary>
        /// Stays null until the options menu has been created.
        /// </summary>
        private IMenuItem addCardItem;

        public ProfileCardsFragment()
        {
        }

        protected ProfileCardsFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public bool CanSetCard
        {
            get => canSetCard;
            // The value is kept even when the menu does not exist yet, and the item is updated
            // only once it has been found.
            set
            {
                canSetCard = value;
                addCardItem?.SetVisible(value);
            }
        }

        private bool canSetCard;

        protected override int MenuId => Resource.Menu.profile_cards_menu;

        protected override int FragmentId => Resource.Layout.profile_cards_view;

		protected override void SetView(View view)
		{
			base.SetView(view);
			var recyclerView = view.FindViewById<RecyclerEmptyView>(Resource.Id.profile_card_recycler_view);
			var emptyView = view.FindViewById<TextView>(Resource.Id.profile_card_empty_textView);
			// The text view is handed to the recycler to serve as its empty view.
			recyclerView.EmptyView = emptyView;
		}

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.profile_card_menu_add_card)
            {
                ViewModel?.AddCardCommand?.Execute();
                // Returning true marks the item as handled; every other item goes to the base
                // class.
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            addCardItem = menu.FindItem(Resource.Id.profile_card_menu_add_card);

            using (var tv = new TypedValue())
            {
                // The icon comes from a theme attribute; if the theme does not resolve that
                // attribute, the menu's own icon stays.
                if (Context.Theme.ResolveAttribute(Resource.Attribute.belsazo_ic_action_plus_math, tv, true))
                {
                    addCardItem.SetIcon(tv.ResourceId);
                }
            }

            // The menu can be created after the view model already holds its value, so visibility
            // is applied here from the view model.
            if (ViewModel != null)
            {
                CanSetCard = ViewModel.CanSetCard;
            }
        }
    }
}
