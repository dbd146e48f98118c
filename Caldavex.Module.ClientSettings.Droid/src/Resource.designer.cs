#pragma warning disable 1591
// Generated from the app's resources by aapt; the names this part uses.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Caldavex.Module.ClientSettings.Droid.Resource", IsApplication=false)]

namespace Caldavex.Module.ClientSettings.Droid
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

			public static int belsazo_toolbar = 2131296306;
			public static int contentContainer = 2131296263;
			public static int log_text_view = 2131296264;
			public static int logs_recyclerView = 2131296265;
			public static int search_close_imageButton = 2131296266;
			public static int search_start_imageButton = 2131296267;
			public static int search_text = 2131296268;
		}

		public partial class Layout
		{
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int _template_search_view = 2131492916;
			public static int cell_header_template = 2131492968;
			public static int logs_view = 2131493008;
			public static int settings_view = 2131493160;
		}
	}
}
