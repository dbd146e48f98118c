#pragma warning disable 1591
// Generated from the app's resources by aapt; the names this part uses.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Caldavex.Module.SignIn.Droid.Resource", IsApplication=false)]

namespace Caldavex.Module.SignIn.Droid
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

			public static int base_fragment_host_frame_layout = 2131296295;
			public static int fragment_container = 2131296257;
			public static int signin_confirm_code_back_button = 2131296258;
			public static int signin_confirm_code_pin_input = 2131296259;
			public static int signin_password_textView = 2131296260;
			public static int signin_social_recyclerView = 2131296261;
		}

		public partial class Layout
		{
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int base_fragment_host_activity = 2131492959;
			public static int signin_confirm_code_view = 2131493161;
			public static int signin_view = 2131493162;
		}
	}
}
