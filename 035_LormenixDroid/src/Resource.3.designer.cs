#pragma warning disable 1591
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Lormenix.Droid.Resource", IsApplication=true)]

namespace Lormenix.Droid {
	
	
	public partial class Resource {
		
		public class Animation {
			
			// aapt resource value: 0x7F020000
			public const int abc_fade_in = 2130837504;
			
			// aapt resource value: 0x7F020001
			public const int abc_fade_out = 2130837505;
			
			// aapt resource value: 0x7F020002
			public const int abc_popup_enter = 2130837506;
			
			// aapt resource value: 0x7F020003
			public const int abc_popup_exit = 2130837507;
			
			private Animation() {
			}
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7F010017
			public const int MvxBind = 2130771991;
			
			// aapt resource value: 0x7F01001B
			public const int MvxDropDownItemTemplate = 2130771995;
			
			// aapt resource value: 0x7F01001A
			public const int MvxItemTemplate = 2130771994;
			
			// aapt resource value: 0x7F010018
			public const int MvxLang = 2130771992;
			
			// aapt resource value: 0x7F010019
			public const int MvxTemplate = 2130771993;
			
			// aapt resource value: 0x7F010012
			public const int SectionItemTemplate = 2130771986;
			
			// aapt resource value: 0x7F01000F
			public const int allowed_chars = 2130771983;
			
			// aapt resource value: 0x7F01000B
			public const int aspectRatio = 2130771979;
			
			// aapt resource value: 0x7F01000C
			public const int aspectRatioEnabled = 2130771980;
			
			// aapt resource value: 0x7F010007
			public const int belsazo_background_intro = 2130771975;
			
			// aapt resource value: 0x7F010003
			public const int belsazo_color_accent = 2130771971;
			
			// aapt resource value: 0x7F010001
			public const int belsazo_color_background = 2130771969;
			
			// aapt resource value: 0x7F010004
			public const int belsazo_color_border_checked = 2130771972;
			
			// aapt resource value: 0x7F010005
			public const int belsazo_color_border_unchecked = 2130771973;
			
			// aapt resource value: 0x7F010002
			public const int belsazo_color_primary_dark = 2130771970;
			
			// aapt resource value: 0x7F010009
			public const int belsazo_ic_cluster_pin = 2130771977;
			
			// aapt resource value: 0x7F01000A
			public const int belsazo_ic_merchants_pin = 2130771978;
			
			// aapt resource value: 0x7F010000
			public const int belsazo_ic_offers_drop_down_menu = 2130771968;
			
			// aapt resource value: 0x7F010008
			public const int belsazo_im_placeholder = 2130771976;
			
			// aapt resource value: 0x7F010006
			public const int belsazo_indicator_color_progress_bar = 2130771974;
			
			// aapt resource value: 0x7F010011
			public const int char_representation = 2130771985;
			
			// aapt resource value: 0x7F010016
			public const int colorAccent = 2130771990;
			
			// aapt resource value: 0x7F010014
			public const int colorPrimary = 2130771988;
			
			// aapt resource value: 0x7F010015
			public const int colorPrimaryDark = 2130771989;
			
			// aapt resource value: 0x7F010010
			public const int denied_chars = 2130771984;
			
			// aapt resource value: 0x7F01000D
			public const int dominantMeasurement = 2130771981;
			
			// aapt resource value: 0x7F01000E
			public const int mask = 2130771982;
			
			// aapt resource value: 0x7F010013
			public const int maxHeightDp = 2130771987;
			
			private Attribute() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7F060000
			public const int recycler_empty_view_bottom_height = 2131099648;
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7F070000
			public const int belsazo_background_empty_image = 2131165184;
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7F090000
			public const int base_fragment_host_frame_layout = 2131296256;
			
			// aapt resource value: 0x7F090006
			public const int base_quesionary_current_question_text_view = 2131296262;
			
			// aapt resource value: 0x7F090007
			public const int base_quesionary_recycler_view = 2131296263;
			
			// aapt resource value: 0x7F090008
			public const int base_questionary_bottom_viewpager = 2131296264;
			
			// aapt resource value: 0x7F090009
			public const int base_questionary_shadow_view = 2131296265;
			
			// aapt resource value: 0x7F09000A
			public const int base_questionary_view = 2131296266;
			
			// aapt resource value: 0x7F09000B
			public const int base_webview_view = 2131296267;
			
			// aapt resource value: 0x7F0901BF
			public const int basket_details_auto_text_view = 2131296703;
			
			// aapt resource value: 0x7F0901C3
			public const int basket_details_clear_button = 2131296707;
			
			// aapt resource value: 0x7F0901C2
			public const int basket_details_empty_text_view = 2131296706;
			
			// aapt resource value: 0x7F0901A4
			public const int basket_details_item_count_edit_text = 2131296676;
			
			// aapt resource value: 0x7F0901A1
			public const int basket_details_item_count_text_view = 2131296673;
			
			// aapt resource value: 0x7F0901A2
			public const int basket_details_item_expand_view = 2131296674;
			
			// aapt resource value: 0x7F0901A3
			public const int basket_details_item_minus_one_button = 2131296675;
			
			// aapt resource value: 0x7F0901A5
			public const int basket_details_item_plus_one_button = 2131296677;
			
			// aapt resource value: 0x7F0901A0
			public const int basket_details_item_product_text_view = 2131296672;
			
			// aapt resource value: 0x7F0901A7
			public const int basket_details_item_save_button = 2131296679;
			
			// aapt resource value: 0x7F0901A6
			public const int basket_details_item_weight_type_button = 2131296678;
			
			// aapt resource value: 0x7F0901C4
			public const int basket_details_lists_button = 2131296708;
			
			// aapt resource value: 0x7F0901C0
			public const int basket_details_recycler_view = 2131296704;
			
			// aapt resource value: 0x7F0901C1
			public const int basket_details_view_loader = 2131296705;
			
			// aapt resource value: 0x7F090205
			public const int basket_item_more_copy = 2131296773;
			
			// aapt resource value: 0x7F090207
			public const int basket_item_more_delete = 2131296775;
			
			// aapt resource value: 0x7F090206
			public const int basket_item_more_rename = 2131296774;
			
			// aapt resource value: 0x7F0901C7
			public const int baskets_empty_textview = 2131296711;
			
			// aapt resource value: 0x7F0901AA
			public const int baskets_item_more_button = 2131296682;
			
			// aapt resource value: 0x7F0901A8
			public const int baskets_item_title_edit_text = 2131296680;
			
			// aapt resource value: 0x7F0901A9
			public const int baskets_item_updated_text_view = 2131296681;
			
			// aapt resource value: 0x7F0901C6
			public const int baskets_loader_progressbar = 2131296710;
			
			// aapt resource value: 0x7F090208
			public const int baskets_menu_add_item = 2131296776;
			
			// aapt resource value: 0x7F0901C5
			public const int baskets_recycler_view = 2131296709;
			
			// aapt resource value: 0x7F09000C
			public const int belsazo_toolbar = 2131296268;
			
			// aapt resource value: 0x7F09000D
			public const int bottom_ConstraintLayout = 2131296269;
			
			// aapt resource value: 0x7F09000E
			public const int captcha_web_view = 2131296270;
			
			// aapt resource value: 0x7F090001
			public const int choose_products_recycler_view = 2131296257;
			
			// aapt resource value: 0x7F0901E6
			public const int detail_description_text = 2131296742;
			
			// aapt resource value: 0x7F090002
			public const int finish_products_recycler_view = 2131296258;
			
			// aapt resource value: 0x7F0901F6
			public const int fragment_content = 2131296758;
			
			// aapt resource value: 0x7F09000F
			public const int imageView = 2131296271;
			
			// aapt resource value: 0x7F090010
			public const int intro_back_button = 2131296272;
			
			// aapt resource value: 0x7F090011
			public const int intro_list_tabs = 2131296273;
			
			// aapt resource value: 0x7F090012
			public const int intro_list_viewpager = 2131296274;
			
			// aapt resource value: 0x7F090013
			public const int intro_next_button = 2131296275;
			
			// aapt resource value: 0x7F090199
			public const int main_menu_frame = 2131296665;
			
			// aapt resource value: 0x7F0901AC
			public const int offer_detail_item_description = 2131296684;
			
			// aapt resource value: 0x7F0901AE
			public const int offer_detail_item_more_button = 2131296686;
			
			// aapt resource value: 0x7F0901AD
			public const int offer_detail_item_reward = 2131296685;
			
			// aapt resource value: 0x7F0901AB
			public const int offer_detail_item_title = 2131296683;
			
			// aapt resource value: 0x7F0901CF
			public const int offer_details_brands = 2131296719;
			
			// aapt resource value: 0x7F0901D0
			public const int offer_details_brands_button = 2131296720;
			
			// aapt resource value: 0x7F0901CE
			public const int offer_details_brands_layout = 2131296718;
			
			// aapt resource value: 0x7F0901CB
			public const int offer_details_dates = 2131296715;
			
			// aapt resource value: 0x7F0901CD
			public const int offer_details_description = 2131296717;
			
			// aapt resource value: 0x7F0901AF
			public const int offer_details_instruction_text = 2131296687;
			
			// aapt resource value: 0x7F0901D1
			public const int offer_details_instructions = 2131296721;
			
			// aapt resource value: 0x7F0901D4
			public const int offer_details_map_button = 2131296724;
			
			// aapt resource value: 0x7F0901D3
			public const int offer_details_merchants = 2131296723;
			
			// aapt resource value: 0x7F0901D2
			public const int offer_details_recycler_view = 2131296722;
			
			// aapt resource value: 0x7F0901CC
			public const int offer_details_reward = 2131296716;
			
			// aapt resource value: 0x7F0901C9
			public const int offer_details_reward_description = 2131296713;
			
			// aapt resource value: 0x7F0901CA
			public const int offer_details_title = 2131296714;
			
			// aapt resource value: 0x7F0901B1
			public const int offer_item_brand = 2131296689;
			
			// aapt resource value: 0x7F0901B4
			public const int offer_item_dates = 2131296692;
			
			// aapt resource value: 0x7F0901B2
			public const int offer_item_description = 2131296690;
			
			// aapt resource value: 0x7F0901B3
			public const int offer_item_reward = 2131296691;
			
			// aapt resource value: 0x7F0901B5
			public const int offer_item_shopping_list_button = 2131296693;
			
			// aapt resource value: 0x7F0901B0
			public const int offer_item_title = 2131296688;
			
			// aapt resource value: 0x7F0901D6
			public const int offers_authorization = 2131296726;
			
			// aapt resource value: 0x7F0901DE
			public const int offers_bar_code_image = 2131296734;
			
			// aapt resource value: 0x7F0901E3
			public const int offers_card_bonuses = 2131296739;
			
			// aapt resource value: 0x7F0901E2
			public const int offers_card_number = 2131296738;
			
			// aapt resource value: 0x7F0901DB
			public const int offers_code_layout = 2131296731;
			
			// aapt resource value: 0x7F0901DC
			public const int offers_code_message = 2131296732;
			
			// aapt resource value: 0x7F0901E4
			public const int offers_hide_code_button = 2131296740;
			
			// aapt resource value: 0x7F0901E1
			public const int offers_qr_code_error = 2131296737;
			
			// aapt resource value: 0x7F0901DF
			public const int offers_qr_code_image = 2131296735;
			
			// aapt resource value: 0x7F0901E0
			public const int offers_qr_code_loader = 2131296736;
			
			// aapt resource value: 0x7F0901DD
			public const int offers_qr_mode_switch = 2131296733;
			
			// aapt resource value: 0x7F0901E5
			public const int offers_recycler_view = 2131296741;
			
			// aapt resource value: 0x7F0901DA
			public const int offers_show_code_button = 2131296730;
			
			// aapt resource value: 0x7F0901D7
			public const int offers_sign_in_button = 2131296727;
			
			// aapt resource value: 0x7F0901D8
			public const int offers_sign_up_button = 2131296728;
			
			// aapt resource value: 0x7F09019F
			public const int offers_tab_layout = 2131296671;
			
			// aapt resource value: 0x7F0901D9
			public const int offers_user_card = 2131296729;
			
			// aapt resource value: 0x7F0901D5
			public const int offers_view_pager = 2131296725;
			
			// aapt resource value: 0x7F090003
			public const int oldPrice = 2131296259;
			
			// aapt resource value: 0x7F090004
			public const int personal_goods_recycler_view = 2131296260;
			
			// aapt resource value: 0x7F09019D
			public const int personal_offer_detail_item_annotation = 2131296669;
			
			// aapt resource value: 0x7F09019E
			public const int personal_offer_detail_item_codes = 2131296670;
			
			// aapt resource value: 0x7F09019C
			public const int personal_offer_detail_item_dates = 2131296668;
			
			// aapt resource value: 0x7F09019B
			public const int personal_offer_detail_item_discount = 2131296667;
			
			// aapt resource value: 0x7F09019A
			public const int personal_offer_detail_item_title = 2131296666;
			
			// aapt resource value: 0x7F0901E7
			public const int personal_offer_details_dates = 2131296743;
			
			// aapt resource value: 0x7F0901E8
			public const int personal_offer_details_description_button = 2131296744;
			
			// aapt resource value: 0x7F0901EA
			public const int personal_offer_details_map_button = 2131296746;
			
			// aapt resource value: 0x7F0901E9
			public const int personal_offer_details_merchants = 2131296745;
			
			// aapt resource value: 0x7F0901EB
			public const int personal_offer_details_recycler_view = 2131296747;
			
			// aapt resource value: 0x7F090014
			public const int pop_up_host_layout = 2131296276;
			
			// aapt resource value: 0x7F0901F3
			public const int profile_reset_password_recycler_view = 2131296755;
			
			// aapt resource value: 0x7F090015
			public const int question_checkbox_view = 2131296277;
			
			// aapt resource value: 0x7F090016
			public const int question_editable_view = 2131296278;
			
			// aapt resource value: 0x7F090017
			public const int question_edittext_view = 2131296279;
			
			// aapt resource value: 0x7F090018
			public const int question_header_textView = 2131296280;
			
			// aapt resource value: 0x7F090019
			public const int question_icon_view = 2131296281;
			
			// aapt resource value: 0x7F09001A
			public const int question_layout_view = 2131296282;
			
			// aapt resource value: 0x7F09001B
			public const int question_name_view = 2131296283;
			
			// aapt resource value: 0x7F09001C
			public const int question_textview_view = 2131296284;
			
			// aapt resource value: 0x7F0901EF
			public const int reset_password_code_edit_text = 2131296751;
			
			// aapt resource value: 0x7F0901F2
			public const int reset_password_confirm_password_edit_text = 2131296754;
			
			// aapt resource value: 0x7F0901EC
			public const int reset_password_confirm_text_view = 2131296748;
			
			// aapt resource value: 0x7F0901ED
			public const int reset_password_contact_text_view = 2131296749;
			
			// aapt resource value: 0x7F0901B6
			public const int reset_password_demand_check_box = 2131296694;
			
			// aapt resource value: 0x7F0901F5
			public const int reset_password_fragment_host_frame_layout = 2131296757;
			
			// aapt resource value: 0x7F0901F1
			public const int reset_password_new_password_edit_text = 2131296753;
			
			// aapt resource value: 0x7F0901F0
			public const int reset_password_repeat_code_button = 2131296752;
			
			// aapt resource value: 0x7F0901F9
			public const int reset_password_search_button = 2131296761;
			
			// aapt resource value: 0x7F0901F8
			public const int reset_password_search_phone_edit_text = 2131296760;
			
			// aapt resource value: 0x7F0901F7
			public const int reset_password_search_prefix_button = 2131296759;
			
			// aapt resource value: 0x7F0901F4
			public const int reset_password_submit_button = 2131296756;
			
			// aapt resource value: 0x7F0901EE
			public const int reset_password_wrong_contact_button = 2131296750;
			
			// aapt resource value: 0x7F0901C8
			public const int rewardText = 2131296712;
			
			// aapt resource value: 0x7F090005
			public const int selected_products_recycler_view = 2131296261;
			
			// aapt resource value: 0x7F09001D
			public const int social_webView = 2131296285;
			
			// aapt resource value: 0x7F0901FD
			public const int support_service_chat_attach_button = 2131296765;
			
			// aapt resource value: 0x7F090200
			public const int support_service_chat_call_button = 2131296768;
			
			// aapt resource value: 0x7F0901BA
			public const int support_service_chat_message_cancel_button = 2131296698;
			
			// aapt resource value: 0x7F0901BD
			public const int support_service_chat_message_date_text_view = 2131296701;
			
			// aapt resource value: 0x7F0901FE
			public const int support_service_chat_message_edit_text = 2131296766;
			
			// aapt resource value: 0x7F0901B7
			public const int support_service_chat_message_error_layout = 2131296695;
			
			// aapt resource value: 0x7F0901B8
			public const int support_service_chat_message_error_text_view = 2131296696;
			
			// aapt resource value: 0x7F0901BC
			public const int support_service_chat_message_image_view = 2131296700;
			
			// aapt resource value: 0x7F0901BE
			public const int support_service_chat_message_login_text_view = 2131296702;
			
			// aapt resource value: 0x7F0901B9
			public const int support_service_chat_message_send_again_button = 2131296697;
			
			// aapt resource value: 0x7F0901BB
			public const int support_service_chat_message_text_view = 2131296699;
			
			// aapt resource value: 0x7F0901FA
			public const int support_service_chat_recycler_view = 2131296762;
			
			// aapt resource value: 0x7F0901FF
			public const int support_service_chat_send_button = 2131296767;
			
			// aapt resource value: 0x7F0901FC
			public const int support_service_chat_view_empty_textView = 2131296764;
			
			// aapt resource value: 0x7F0901FB
			public const int support_service_chat_view_loader = 2131296763;
			
			// aapt resource value: 0x7F090204
			public const int support_service_intro_chat_button = 2131296772;
			
			// aapt resource value: 0x7F090203
			public const int support_service_intro_email_button = 2131296771;
			
			// aapt resource value: 0x7F090201
			public const int support_service_intro_empty_text_view = 2131296769;
			
			// aapt resource value: 0x7F090202
			public const int support_service_intro_phone_button = 2131296770;
			
			// aapt resource value: 0x7F09001E
			public const int switcher = 2131296286;
			
			// aapt resource value: 0x7F09001F
			public const int update_accept_button = 2131296287;
			
			// aapt resource value: 0x7F090020
			public const int update_constraintLayout = 2131296288;
			
			// aapt resource value: 0x7F090021
			public const int update_dismiss_button = 2131296289;
			
			// aapt resource value: 0x7F090022
			public const int update_imageview = 2131296290;
			
			// aapt resource value: 0x7F090023
			public const int update_reject_button = 2131296291;
			
			// aapt resource value: 0x7F090024
			public const int update_text_textview = 2131296292;
			
			// aapt resource value: 0x7F090025
			public const int update_title_textview = 2131296293;
			
			// aapt resource value: 0x7F090026
			public const int value = 2131296294;
			
		}
		
		public class String {
			
			// aapt resource value: 0x7F110000
			public const int app_name = 2131820544;
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7F120000
			public const int AppTheme = 2131886080;
			
			// aapt resource value: 0x7F120001
			public const int AppTheme_Primary_NoActionBar = 2131886081;
			
			// aapt resource value: 0x7F120002
			public const int BelsazoSlidingAnimation = 2131886082;
			
			// aapt resource value: 0x7F120005
			public const int Belsazo_ShoppingBasket_PopupMenu = 2131886085;
			
			// aapt resource value: 0x7F120003
			public const int Belsazo_TextAppearance_Body_B1 = 2131886083;
			
			// aapt resource value: 0x7F120004
			public const int Belsazo_Widget_ProgressBar_Indeterminate = 2131886084;
			
			private Style() {
			}
		}
		
		public partial class Styleable {
			
			public static int[] AspectRatio = new int[] {2130771979, 2130771980, 2130771981};
			
			// aapt resource value: 0x0
			public const int AspectRatio_aspectRatio = 0;
			
			// aapt resource value: 0x1
			public const int AspectRatio_aspectRatioEnabled = 1;
			
			// aapt resource value: 0x2
			public const int AspectRatio_dominantMeasurement = 2;
			
			public static int[] MaskedEditText = new int[] {2130771982, 2130771983, 2130771984, 2130771985};
			
			// aapt resource value: 0x1
			public const int MaskedEditText_allowed_chars = 1;
			
			// aapt resource value: 0x3
			public const int MaskedEditText_char_representation = 3;
			
			// aapt resource value: 0x2
			public const int MaskedEditText_denied_chars = 2;
			
			// aapt resource value: 0x0
			public const int MaskedEditText_mask = 0;
			
			public static int[] MvxBinding = new int[] {2130771991, 2130771992};
			
			// aapt resource value: 0x0
			public const int MvxBinding_MvxBind = 0;
			
			// aapt resource value: 0x1
			public const int MvxBinding_MvxLang = 1;
			
			public static int[] MvxControl = new int[] {2130771993};
			
			// aapt resource value: 0x0
			public const int MvxControl_MvxTemplate = 0;
			
			public static int[] MvxListView = new int[] {2130771994, 2130771995};
			
			// aapt resource value: 0x1
			public const int MvxListView_MvxDropDownItemTemplate = 1;
			
			// aapt resource value: 0x0
			public const int MvxListView_MvxItemTemplate = 0;
			
			public static int[] SectionListView = new int[] {2130771986};
			
			// aapt resource value: 0x0
			public const int SectionListView_SectionItemTemplate = 0;
			
			public static int[] caldavex_ui_android_RecyclerEmptyMaxHeightView = new int[] {2130771987};
			
			// aapt resource value: 0x0
			public const int caldavex_ui_android_RecyclerEmptyMaxHeightView_maxHeightDp = 0;
			
		}
	}
}
