/*
 * Portrait activity that hosts pop-up fragments in its frame layout and uses fade transitions.
 * NoHistory drops it from the back stack once the user leaves, and SingleTask keeps a single
 * instance. The fade pair is applied again after the base pause and resume. Because the override's
 * defaults are the same fades, a call without arguments also fades.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Widget;
using Caldavex.Core.Droid.ViewModels;

namespace Caldavex.Core.Droid.Views.Intro
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true, LaunchMode = LaunchMode.SingleTask)]
    public class PopUpActivity : BaseFragmentHostActivity<PopUpFragmentHostViewModel>
    {
        protected override int ViewId => Resource.Layout.pop_up_fragment_host_activity;
        protected override FrameLayout ContentView => FindViewById<FrameLayout>(Resource.Id.base_fragment_host_frame_layout);

        public override void OverridePendingTransition(int enterAnim = global::Android.Resource.Animation.FadeIn, int exitAnim = global::Android.Resource.Animation.FadeOut)
        {
            base.OverridePendingTransition(enterAnim, exitAnim);
        }
        protected override void OnPause()
        {
            base.OnPause();
            OverridePendingTransition(global::Android.Resource.Animation.FadeIn, global::Android.Resource.Animation.FadeOut);
        }
        protected override void OnResume()
        {
            base.OnResume();
            OverridePendingTransition(global::Android.Resource.Animation.FadeIn, global::Android.Resource.Animation.FadeOut);
        }
    }
}
