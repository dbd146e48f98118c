using System;
using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Offers.ViewModels.Interfaces;

namespace Caldavex.Module.Offers.Droid
{
    /// <summary>
    /// A personal offer: its dates, goods and the way to its full description.
    /// </summary>
    [Register(nameof(PersonalOfferDetailsFragment))]
    public class PersonalOfferDetailsFragment : BaseFragment<IPersonalOfferDetailsViewModel>
    {
        protected override int FragmentId => Resource.Layout.personal_offer_details_view;

        public PersonalOfferDetailsFragment()
        {
        }

        protected PersonalOfferDetailsFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
