#pragma warning disable 1591
// Generated from the app's resources by aapt; the names this part uses.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Caldavex.Module.PurchaseHistory.Droid.Resource", IsApplication=false)]

namespace Caldavex.Module.PurchaseHistory.Droid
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

			public static int framelayout_home_fragments = 2131296284;
			public static int purchase_history_accruals_arrow = 2131296285;
			public static int purchase_history_accruals_card_view = 2131296286;
			public static int purchase_history_amount_arrow = 2131296287;
			public static int purchase_history_bonuses_card_view = 2131296288;
			public static int purchase_history_bottom_sheet_card_view = 2131296289;
			public static int purchase_history_date_from = 2131296290;
			public static int purchase_history_date_to = 2131296291;
			public static int purchase_history_recycler_view = 2131296292;
			public static int purchase_history_reset_filters = 2131296293;
			public static int purchase_history_shadow_view = 2131296294;
		}

		public partial class Layout
		{
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int _template_purchase_history_item = 2131492914;
			public static int purchase_history_view = 2131493143;
		}
	}
}
