/*
 * Referral-program screen that only gives the base fragment its layout resource.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Profile.ViewModels.Interfaces;

namespace Caldavex.Module.Profile.Droid.Views
{
	[Register("ProfileReferralProgramFragment")]
	public class ProfileReferralProgramFragment : BaseFragment<IProfileReferralProgramViewModel>
	{
		protected override int FragmentId => Resource.Layout.profile_referral_program_view;

		/// <summary>
		/// Only forwards to the base; the screen adds nothing of its own once the view has been
		/// created.
		/// </summary>
		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
		}
	}
}
