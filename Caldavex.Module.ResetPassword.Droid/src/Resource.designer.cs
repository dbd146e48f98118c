#pragma warning disable 1591
// Generated from the app's resources by aapt; the names this part uses.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Caldavex.Module.ResetPassword.Droid.Resource", IsApplication=false)]

namespace Caldavex.Module.ResetPassword.Droid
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

			public static int fragment_content = 2131296819;
			public static int profile_reset_password_recycler_view = 2131296816;
			public static int reset_password_fragment_host_frame_layout = 2131296818;
		}

		public partial class Layout
		{
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int _template_profile_reset_password_demand_item = 2131492912;
			public static int reset_password_code_confirm_and_set_new_password_view = 2131493153;
			public static int reset_password_fragment_host_activity = 2131493154;
			public static int reset_password_search_account_view = 2131493155;
		}
	}
}
