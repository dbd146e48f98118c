#pragma warning disable 1591
// Generated from the app's resources by aapt; the names this part uses.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Caldavex.Module.SupportService.Droid.Resource", IsApplication=false)]

namespace Caldavex.Module.SupportService.Droid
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

			public static int support_service_chat_recycler_view = 2131296863;
			public static int support_service_chat_view_empty_textView = 2131296865;
			public static int support_service_chat_view_loader = 2131296864;
		}

		public partial class Layout
		{
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int _template_support_service_chat_message_from_me_item = 2131492920;
			public static int _template_support_service_chat_message_to_me_item = 2131492921;
			public static int support_service_chat_view = 2131493171;
			public static int support_service_intro_view = 2131493172;
		}
	}
}
