#pragma warning disable 1591
// Generated from the app's resources by aapt; the names this part uses.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Caldavex.Module.Coupons.Droid.Resource", IsApplication=false)]

namespace Caldavex.Module.Coupons.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		public partial class Id
		{
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int coupons_view_recycler_view = 2131296323;
		}

		public partial class Layout
		{
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int coupon_details_qr_view = 2131492976;
			public static int coupons_view = 2131493192;
			public static int my_coupons_view = 2131493077;
		}
	}
}
