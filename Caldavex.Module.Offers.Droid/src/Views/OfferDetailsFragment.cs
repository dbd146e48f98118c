using System;
using Android.Runtime;
using Android.Views;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Offers.ViewModels.Interfaces;

namespace Caldavex.Module.Offers.Droid.Views
{
    /// <summary>
    /// An offer: description, brands, reward, instructions and the rules list, whose rewards open
    /// in their own screen.
    /// </summary>
    [Register(nameof(OfferDetailsFragment))]
    public class OfferDetailsFragment : BaseFragment<IOfferDetailsViewModel>
    {
        protected override int FragmentId => Resource.Layout.offer_details_view;

        public OfferDetailsFragment()
        {
        }

        protected OfferDetailsFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void SetView(View view)
        {
            base.SetView(view);
            // The stores taking part are asked for once the screen is there.
            ViewModel?.TryLoadMerchants();
        }
    }
}
