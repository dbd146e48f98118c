#pragma warning disable 1591
// Generated from the app's resources by aapt; the names this part uses.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Caldavex.Module.SignUp.Droid.Resource", IsApplication=false)]

namespace Caldavex.Module.SignUp.Droid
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
			public static int signup_offer_content = 2131296262;
		}

		public partial class Layout
		{
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int base_fragment_host_activity = 2131492959;
			public static int signup_assign_card_view = 2131493163;
			public static int signup_confirm_code_view = 2131493164;
			public static int signup_new_password_view = 2131493165;
			public static int signup_offer_view = 2131493166;
			public static int signup_type_card_view = 2131493167;
			public static int signup_view = 2131493168;
		}
	}
}
