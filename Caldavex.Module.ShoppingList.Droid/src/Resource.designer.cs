#pragma warning disable 1591
// Generated from the app's resources by aapt; the names this part uses.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Caldavex.Module.ShoppingList.Droid.Resource", IsApplication=false)]

namespace Caldavex.Module.ShoppingList.Droid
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

			public static int basket_details_auto_text_view = 2131296734;
			public static int basket_details_empty_text_view = 2131296737;
			public static int basket_details_item_count_edit_text = 2131296677;
			public static int basket_details_item_count_text_view = 2131296674;
			public static int basket_details_item_expand_view = 2131296675;
			public static int basket_details_item_minus_one_button = 2131296676;
			public static int basket_details_item_plus_one_button = 2131296678;
			public static int basket_details_item_product_text_view = 2131296673;
			public static int basket_details_item_remove_button = 2131296681;
			public static int basket_details_item_save_button = 2131296680;
			public static int basket_details_item_weight_type_button = 2131296679;
			public static int basket_details_recycler_view = 2131296735;
			public static int basket_details_view_loader = 2131296736;
			public static int basket_item_more_copy = 2131296874;
			public static int basket_item_more_delete = 2131296876;
			public static int basket_item_more_rename = 2131296875;
			public static int baskets_empty_textview = 2131296742;
			public static int baskets_item_more_button = 2131296684;
			public static int baskets_item_title_edit_text = 2131296682;
			public static int baskets_loader_progressbar = 2131296741;
			public static int baskets_menu_add_item = 2131296877;
			public static int baskets_recycler_view = 2131296740;
		}

		public partial class Layout
		{
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int _template_basket_details_item = 2131492885;
			public static int _template_basket_recycler_item = 2131492887;
			public static int basket_details_view = 2131492962;
			public static int baskets_view = 2131492963;
		}

		public partial class Menu
		{
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int basket_item_more_menu = 2131558400;
			public static int baskets_menu = 2131558401;
		}

		public partial class Style
		{
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int Belsazo_ShoppingBasket_PopupMenu = 2131886085;
		}
	}
}
