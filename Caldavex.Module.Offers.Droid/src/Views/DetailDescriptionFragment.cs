/*
 * Declares a fragment bound to DetailDescriptionViewModel. It inflates the
 * personal_offer_details_description_view layout, which it supplies through FragmentId.
 */
using System;
using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Offers.ViewModels;

namespace Caldavex.Module.Offers.Droid.Views
{
    [Register(nameof(DetailDescriptionFragment))]
    public class DetailDescriptionFragment : BaseFragment<DetailDescriptionViewModel>
    {
        protected override int FragmentId => Resource.Layout.personal_offer_details_description_view;

        public DetailDescriptionFragment()
        {
        }

        /// <summary>
        /// Xamarin.Android uses this constructor form to wrap an existing Java instance of the
        /// registered class.
        /// </summary>
        protected DetailDescriptionFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
