using System;
using System.Linq;
using AndroidX.Fragment.App;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;

namespace Caldavex.Core.Droid.Extensions
{
    public static class FragmentManagerExtension
    {
        /// <summary>
        /// The last added fragment that is visible now; null when none is.
        /// </summary>
        public static MvxFragment GetLastVisibleFragment(this FragmentManager fragmentManager)
        {
            return fragmentManager.Fragments.OfType<MvxFragment>().LastOrDefault(x => x.IsVisible);
        }

        public static bool EmptyFragmentsInBackStack(this FragmentManager fragmentManager)
        {
            return fragmentManager.BackStackEntryCount == 0;
        }

        /// <summary>
        /// Pops every back stack entry; false when there was none.
        /// </summary>
        public static bool ClearBackStack(this FragmentManager fragmentManager)
        {
            if (fragmentManager.BackStackEntryCount == 0)
            {
                return false;
            }

            fragmentManager.PopBackStackImmediate(fragmentManager.GetBackStackEntryAt(0).Name, FragmentManager.PopBackStackInclusive);
            return true;
        }

        /// <summary>
        /// The newest back stack fragment whose view model matches; null when none does.
        /// </summary>
        public static Fragment FindFragmentInBackStack(this FragmentManager fragmentManager, Func<IMvxViewModel, bool> match)
        {
            for (var i = fragmentManager.BackStackEntryCount - 1; i >= 0; i--)
            {
                if (fragmentManager.FindFragmentByTag(fragmentManager.GetBackStackEntryAt(i).Name) is IMvxFragmentView view
                    && view.ViewModel != null && match(view.ViewModel))
                {
                    return (Fragment)view;
                }
            }

            return null;
        }
    }
}
