/*
 * Portrait-locked activity that shows the barcode view model through the profile_barcode_view
 * layout; everything else comes from the base activity.
 */
using Android.App;
using Android.Content.PM;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Profile.ViewModels;

namespace Caldavex.Module.Profile.Droid.Views
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class ProfileBarcodeActivity : BaseActivity<ProfileBarcodeViewModel>
	{
		protected override int ViewId => Resource.Layout.profile_barcode_view;
	}
}
