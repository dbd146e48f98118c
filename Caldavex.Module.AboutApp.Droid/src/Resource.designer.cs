#pragma warning disable 1591
// Generated from the app's resources by aapt; the names this part uses.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Caldavex.Module.AboutApp.Droid.Resource", IsApplication=false)]

namespace Caldavex.Module.AboutApp.Droid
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

			public static int contentView = 2131296780;
			public static int listView = 2131296724;
			public static int versionText = 2131296723;
		}

		public partial class Layout
		{
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int about_app_view = 2131492952;
			public static int pdfviewer_view = 2131493100;
		}
	}
}
