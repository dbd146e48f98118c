#pragma warning disable 1591
// Generated from the app's resources by aapt; the names this part uses.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Caldavex.Module.Merchants.Droid.Resource", IsApplication=false)]

namespace Caldavex.Module.Merchants.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		public partial class Attribute
		{
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int belsazo_ic_merchants_pin = 2130771983;
		}

		public partial class Drawable
		{
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int ic_clear = 2131165185;
			public static int ic_search_w = 2131165186;
		}

		public partial class Id
		{
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int MainFragmentContentFrame = 2131296256;
			public static int buttonsContainer = 2131296269;
			public static int imageButton = 2131296270;
			public static int merchants_detail_description = 2131296271;
			public static int merchants_header_text_view = 2131296350;
			public static int merchants_indicator = 2131296272;
			public static int merchants_list_recycler = 2131296351;
			public static int merchants_list_tabs = 2131296273;
			public static int merchants_list_viewpager = 2131296274;
			public static int merchants_location_text_view = 2131296352;
			public static int merchants_map = 2131296353;
			public static int merchants_map_overlay = 2131296275;
			public static int merchants_map_overlay_layout = 2131296276;
			public static int merchants_map_overlay_layout_with_stocks = 2131296277;
			public static int merchants_map_view = 2131296278;
			public static int merchants_search_button = 2131296279;
			public static int merchants_stocks_map_list_recycler = 2131296280;
			public static int merchants_textview_information = 2131296281;
			public static int merchants_time_text_view = 2131296354;
			public static int merchants_viewpager_filter_floating_action_button = 2131296282;
			public static int merchants_viewpager_filters = 2131296283;
			public static int search_text = 2131296268;
		}

		public partial class Layout
		{
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int _merge_merchants_tabs = 2131493193;
			public static int _template_merchants_list_header_item = 2131492891;
			public static int _template_merchants_list_recycler_item = 2131492892;
			public static int _template_merchants_with_stocks_map_item = 2131493194;
			public static int _template_merchants_without_stocks_map_item = 2131493195;
			public static int merchants_detail_view = 2131493196;
			public static int merchants_list_view = 2131493197;
			public static int merchants_map_overlay_view = 2131493198;
			public static int merchants_map_view = 2131493199;
			public static int merchants_search_tabs_view = 2131493200;
			public static int merchants_search_text_view = 2131493201;
			public static int merchants_search_view = 2131493202;
			public static int merchants_viewpager_view = 2131493203;
		}

		public partial class Menu
		{
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int merchants_menu = 2131558406;
		}
	}
}
