using System;
using Android.Runtime;

namespace Caldavex.Module.Offers.Droid
{
    /// <summary>
    /// The coming offers tab of the offers pager: the offers list.
    /// </summary>
    [Register(nameof(SoonOffersFragment))]
    public class SoonOffersFragment : OffersFragment
    {
        public SoonOffersFragment()
        {
        }

        protected SoonOffersFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
