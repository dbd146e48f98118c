/*
 * Hosts the personal offers fragments in one frame layout, locked to portrait and reusing an
 * instance already at the top of the task. Back closes the whole activity once a
 * FinishProductsViewModel fragment is in the back stack.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Droid.ViewModels;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Offers.ViewModels.Goods;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Offers.Droid.Views.Goods
{
    [Activity(LaunchMode = Android.Content.PM.LaunchMode.SingleTop,
              WindowSoftInputMode = SoftInput.AdjustPan,
              ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class PersonalOffersActivity : BaseFragmentHostActivity<FragmentHostViewModel>
    {
        protected override FrameLayout ContentView { get => FindViewById<FrameLayout>(Resource.Id.base_fragment_host_frame_layout); }

        protected override int ViewId => Resource.Layout.base_fragment_host_activity;

        protected override bool OnBackPressedInternal()
        {
            // When a match is found anywhere in the back stack, back finishes the activity instead
            // of stepping through earlier screens; returning true marks the press as handled.
            var currentPersonalOffersVm = SupportFragmentManager.FindFragmentInBackStack(vm => vm is FinishProductsViewModel);
            if (currentPersonalOffersVm != null)
            {
                this.Finish();
                return true;
            }

            return base.OnBackPressedInternal();
        }
    }
}
