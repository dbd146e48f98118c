/*
 * Contract for an activity that hosts fragments. It exposes its fragment manager, can return to a
 * fragment already on the back stack or clear that stack, and is told before and after a fragment
 * changes and when one is popped, receiving the transaction and the MvvmCross presentation
 * attribute.
 */
using Android.OS;
using AndroidX.Fragment.App;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Caldavex.Core.Droid.Interfaces
{
    public interface IFragmentHostActivity
    {
        FragmentManager SupportFragmentManager { get; }

        bool SwitchToBackStackFragment(Fragment fragment);

        void OnFragmentChanged(
            FragmentTransaction ft,
            Fragment fragment,
            MvxFragmentPresentationAttribute attribute);

        void OnBeforeFragmentChanging(
            FragmentTransaction ft,
            Fragment fragment,
            MvxFragmentPresentationAttribute attribute);

        void OnFragmentPopped(
            FragmentTransaction ft,
            Fragment fragment,
            MvxFragmentPresentationAttribute attribute);
    
        bool ClearBackStack();
    }
}
