using System;
using Android.Runtime;

namespace Caldavex.Module.Offers.Droid
{
    /// <summary>
    /// The active offers tab of the offers pager: the offers list.
    /// </summary>
    [Register(nameof(ActiveOffersFragment))]
    public class ActiveOffersFragment : OffersFragment
    {
        public ActiveOffersFragment()
        {
        }

        protected ActiveOffersFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
