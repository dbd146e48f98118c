/*
 * Builds the Android sign-in screen from two types: a portrait, single-top activity that hosts
 * fragments in a frame layout, and a fragment that inflates the sign-in view. The fragment lays
 * out the social list horizontally and links the password field's editor action to the view
 * model's submit command.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.Listeners;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.SignIn.Droid.ViewModel;
using Caldavex.Module.SignIn.ViewModels.Interfaces;
using MvvmCross.DroidX.RecyclerView;

namespace Caldavex.Module.SignIn.Droid.Views
{
    /// <summary>
    /// SingleTop reuses an instance already at the top of the stack. The keyboard is shown on
    /// entry, and the window resizes around it.
    /// </summary>
    [Activity(LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.StateVisible | SoftInput.AdjustResize)]
    public class SignInActivity : BaseFragmentHostActivity<SignInFragmentHostViewModel>
    {
        protected override int ViewId => Resource.Layout.base_fragment_host_activity;
        protected override FrameLayout ContentView => FindViewById<FrameLayout>(Resource.Id.base_fragment_host_frame_layout);

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }
    }

    [Register(nameof(SignInFragment))]
    public class SignInFragment : BaseFragment<ISignInViewModel>
    {
        protected override int FragmentId => Resource.Layout.signin_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            var socialsRecyclerView = view.FindViewById<MvxRecyclerView>(Resource.Id.signin_social_recyclerView);
            var linearLayoutManager = new LinearLayoutManager(Activity, LinearLayoutManager.Horizontal, false);
            socialsRecyclerView.SetLayoutManager(linearLayoutManager);
            socialsRecyclerView.SetItemAnimator(new DefaultItemAnimator());
            var passwordTextView = view.FindViewById<EditText>(Resource.Id.signin_password_textView);
            // A layout without the password field still returns the inflated view, just without
            // the submit shortcut.
            if (passwordTextView == null)
            {
                return view;
            }
            // Hands the view model's submit command to a listener on the password field's editor
            // actions.
            passwordTextView.SetOnEditorActionListener(new EnterActionListener(ViewModel.SubmitCommand));
            return view;
        }
    }
}
