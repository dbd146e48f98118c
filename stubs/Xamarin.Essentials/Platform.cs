// Stand-in for Xamarin.Essentials' Android-only Platform (the served netstandard build has none): nothing to hook up, as that build has no Android side.
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;

namespace Xamarin.Essentials
{
	public static class Platform
	{
		public static void Init(Activity activity, Bundle bundle)
		{
		}

		public static void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
		{
		}
	}
}
