/*
 * Shows the reward part of an offer's details. Once the view exists, it strikes through the reward
 * text when the view model's reward type equals "OldNewPrice".
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Offers.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;

namespace Caldavex.Module.Offers.Droid.Views
{
    [Register("OfferDetailsRewardFragment")]
    public class OfferDetailsRewardFragment : BaseFragment<OfferDetailsRewardViewModel>
    {
        public OfferDetailsRewardFragment()
        {
        }

        protected OfferDetailsRewardFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override int FragmentId => Resource.Layout.offer_details_reward_view;

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // The base call runs first; the check that follows reads ViewModel and the view that
            // was just created.
            base.OnViewCreated(view, savedInstanceState);

            //Зачёркиваем цену
            if (ViewModel.RewardType == "OldNewPrice")
            {
                // The layout must contain rewardText; if that view is missing, the next line
                // throws NullReferenceException.
                var labelRewardText = view.FindViewById<TextView>(Resource.Id.rewardText);
                labelRewardText.PaintFlags |= Android.Graphics.PaintFlags.StrikeThruText;
            }
        }
    }
}
