#pragma warning disable 1591
// Generated from the app's resources by aapt; the names this part uses.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Caldavex.Module.Notifications.Droid.Resource", IsApplication=false)]

namespace Caldavex.Module.Notifications.Droid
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

			public static int base_webview_view = 2131296305;
			public static int notifications_view_recycler_view = 2131296751;
			public static int notifications_webcontent_swiperefreshlayout = 2131296752;
		}

		public partial class Layout
		{
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int notification_details_view = 2131493080;
			public static int notifications_view = 2131493094;
			public static int notifications_web_view = 2131493095;
		}
	}
}
