#pragma warning disable 1591
// Generated from the app's resources by aapt; the names this part uses.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Caldavex.Module.MerchantsV2.Droid.Resource", IsApplication=false)]

namespace Caldavex.Module.MerchantsV2.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		public partial class Drawable
		{
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int view_outline = 2131165193;
		}

		public partial class Id
		{
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int bottom_sheet = 2131296338;
			public static int closeButton = 2131296339;
			public static int content_frame = 2131296340;
			public static int descriptionLabel = 2131296341;
			public static int detail_bottom_sheet = 2131296342;
			public static int detailsHolder = 2131296343;
			public static int filter_recycler = 2131296344;
			public static int image = 2131296345;
			public static int locationButton = 2131296346;
			public static int menuButton = 2131296347;
			public static int merchant_container = 2131296348;
			public static int merchants_header_holder = 2131296349;
			public static int merchants_header_text_view = 2131296350;
			public static int merchants_list_recycler = 2131296351;
			public static int merchants_location_text_view = 2131296352;
			public static int merchants_map = 2131296353;
			public static int merchants_time_text_view = 2131296354;
			public static int newPrice = 2131296355;
			public static int offer_header_holder = 2131296356;
			public static int offer_label = 2131296357;
			public static int offers = 2131296358;
			public static int offersCollectionView = 2131296359;
			public static int offersHolder = 2131296360;
			public static int offers_bottom_sheet = 2131296361;
			public static int oldPrice = 2131296301;
			public static int openIndicator = 2131296362;
			public static int priceView = 2131296363;
			public static int searchTextField = 2131296364;
			public static int search_cancel_button = 2131296365;
			public static int search_clear_button = 2131296366;
			public static int search_tabs = 2131296367;
			public static int showOffersButton = 2131296368;
			public static int title = 2131296369;
			public static int zoomInButton = 2131296370;
			public static int zoomOutButton = 2131296371;
		}

		public partial class Layout
		{
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int _template_merchants_list_header_item = 2131492891;
			public static int _template_merchants_list_recycler_item = 2131492892;
			public static int merchant_v2_details_view = 2131493044;
			public static int merchant_v2_offers_view = 2131493045;
			public static int merchants_v2_filter_item = 2131493046;
			public static int merchants_v2_offer_recycler_item = 2131493047;
			public static int merchants_v2_view = 2131493048;
		}
	}
}
