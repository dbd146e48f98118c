#pragma warning disable 1591
// Generated from the app's resources by aapt; the names this part uses.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Caldavex.Module.Profile.Droid.Resource", IsApplication=false)]

namespace Caldavex.Module.Profile.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		public partial class Animation
		{
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int abc_fade_in = 2130837504;
			public static int abc_fade_out = 2130837505;
		}

		public partial class Attribute
		{
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int belsazo_ic_action_plus_math = 2130771993;
			public static int belsazo_ic_status_rules = 2130771994;
		}

		public partial class Drawable
		{
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int ic_barcode = 2131165191;
			public static int ic_qrcode = 2131165192;
		}

		public partial class Id
		{
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int cardButton = 2131296672;
			public static int card_imageView = 2131296324;
			public static int card_type_selector_button = 2131296794;
			public static int contentView = 2131296780;
			public static int profile_barcode_layout = 2131296791;
			public static int profile_base_confirm_code_header_textView = 2131296787;
			public static int profile_base_confirm_code_repeat_code_button = 2131296790;
			public static int profile_base_confirm_code_submit_button = 2131296789;
			public static int profile_base_confirm_code_textInput = 2131296788;
			public static int profile_card_bonus_expire_balance_title = 2131296703;
			public static int profile_card_bonus_expire_period_title = 2131296702;
			public static int profile_card_bonus_expire_table_gain = 2131296705;
			public static int profile_card_bonus_expire_table_period = 2131296704;
			public static int profile_card_bonus_expire_table_withdraw = 2131296706;
			public static int profile_card_bonus_history_period_title = 2131296707;
			public static int profile_card_bonus_history_table_amount = 2131296709;
			public static int profile_card_bonus_history_table_date = 2131296708;
			public static int profile_card_bonus_linear_view = 2131296711;
			public static int profile_card_bonus_view_arrow_image = 2131296710;
			public static int profile_card_currency_multy_recycler_view = 2131296325;
			public static int profile_card_currency_recycler_view = 2131296326;
			public static int profile_card_details_currency_recycler_view = 2131296327;
			public static int profile_card_details_nested_scroll_view = 2131296328;
			public static int profile_card_empty_textView = 2131296796;
			public static int profile_card_logo_image_view = 2131296329;
			public static int profile_card_menu_add_card = 2131296878;
			public static int profile_card_nested_scroll_view = 2131296330;
			public static int profile_card_recycler_view = 2131296795;
			public static int profile_card_status_recycler_view = 2131296331;
			public static int profile_card_statuses_recycler_view = 2131296332;
			public static int profile_card_view_recycler_view = 2131296793;
			public static int profile_change_password_recycler_view = 2131296797;
			public static int profile_confirm_throw_link_submit_button = 2131296799;
			public static int profile_contact_recycler_view = 2131296798;
			public static int profile_qrcode_layout = 2131296792;
			public static int profile_status_chart_view = 2131296333;
			public static int profile_status_connecte_line_view = 2131296334;
			public static int profile_status_menu_rules = 2131296335;
			public static int qr_bar_code_constrain_layout = 2131296671;
			public static int status_achieved_image_view = 2131296336;
			public static int webView = 2131296337;
		}

		public partial class Layout
		{
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int _include_bar_qr_code_layout = 2131492870;
			public static int _include_card_button_layout = 2131492871;
			public static int _template_profile_card_bonus_expire_header_table_item = 2131492902;
			public static int _template_profile_card_bonus_expire_table_item = 2131492903;
			public static int _template_profile_card_bonus_history_header_table_item = 2131492904;
			public static int _template_profile_card_bonus_history_table_item = 2131492905;
			public static int _template_profile_contact_social_item = 2131492910;
			public static int _template_profile_password_demand_item = 2131492911;
			public static int profile_attach_card_view = 2131493122;
			public static int profile_barcode_view = 2131493123;
			public static int profile_base_confirm_code_view = 2131493124;
			public static int profile_block_card_view = 2131493125;
			public static int profile_card_details_view = 2131493126;
			public static int profile_card_view = 2131493127;
			public static int profile_card_view_old = 2131493128;
			public static int profile_cards_view = 2131493129;
			public static int profile_change_password_view = 2131493130;
			public static int profile_contact_change_email_view = 2131493131;
			public static int profile_contact_change_phone_view = 2131493132;
			public static int profile_contact_view = 2131493133;
			public static int profile_deregistration_confirm_code_view = 2131493204;
			public static int profile_deregistration_reason_view = 2131493205;
			public static int profile_email_confirm_view = 2131493134;
			public static int profile_gpay_web_view = 2131493135;
			public static int profile_manage_cards_view = 2131493136;
			public static int profile_referral_program_view = 2131493137;
			public static int profile_replace_card_view = 2131493138;
			public static int profile_set_new_card_view = 2131493139;
			public static int profile_status_details_view = 2131493140;
			public static int profile_status_rules_view = 2131493141;
			public static int profile_view = 2131493142;
		}

		public partial class Menu
		{
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int profile_cards_menu = 2131558403;
			public static int profile_status_menu = 2131558404;
		}
	}
}
