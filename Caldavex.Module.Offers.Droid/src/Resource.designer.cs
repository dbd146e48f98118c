#pragma warning disable 1591
// Generated from the app's resources by aapt; the names this part uses.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Caldavex.Module.Offers.Droid.Resource", IsApplication=false)]

namespace Caldavex.Module.Offers.Droid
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

			public static int belsazo_color_accent = 2130771976;
			public static int belsazo_ic_offers_drop_down_menu = 2130771973;
		}

		public partial class Id
		{
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int base_fragment_host_frame_layout = 2131296295;
			public static int choose_products_recycler_view = 2131296296;
			public static int finish_products_recycler_view = 2131296297;
			public static int offers_recycler_view = 2131296298;
			public static int offers_tab_layout = 2131296299;
			public static int offers_view_pager = 2131296300;
			public static int oldPrice = 2131296301;
			public static int personal_goods_recycler_view = 2131296302;
			public static int rewardText = 2131296303;
			public static int selected_products_recycler_view = 2131296304;
		}

		public partial class Layout
		{
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int _merge_offers_tab_layout = 2131492878;
			public static int _template_personal_goods_recycler_item = 2131492901;
			public static int accept_personal_offers_view = 2131492953;
			public static int base_fragment_host_activity = 2131492959;
			public static int choose_products_view = 2131492975;
			public static int finish_products_view = 2131492995;
			public static int offer_details_reward_view = 2131493096;
			public static int offer_details_view = 2131493097;
			public static int offer_viewpager_view = 2131493098;
			public static int offers_view = 2131493099;
			public static int personal_goods_list_view = 2131493101;
			public static int personal_offer_details_description_view = 2131493102;
			public static int personal_offer_details_view = 2131493103;
			public static int selected_products_view = 2131493159;
		}
	}
}
