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
			
			// aapt resource value: 0x7F010003
			public const int MvxBind = 2130771971;
			
			// aapt resource value: 0x7F010004
			public const int MvxItemTemplate = 2130771972;
			
			// aapt resource value: 0x7F010017
			public const int SectionItemTemplate = 2130771991;
			
			// aapt resource value: 0x7F010014
			public const int allowed_chars = 2130771988;
			
			// aapt resource value: 0x7F010010
			public const int aspectRatio = 2130771984;
			
			// aapt resource value: 0x7F010011
			public const int aspectRatioEnabled = 2130771985;
			
			// aapt resource value: 0x7F01000C
			public const int belsazo_background_intro = 2130771980;
			
			// aapt resource value: 0x7F010008
			public const int belsazo_color_accent = 2130771976;
			
			// aapt resource value: 0x7F010006
			public const int belsazo_color_background = 2130771974;
			
			// aapt resource value: 0x7F010009
			public const int belsazo_color_border_checked = 2130771977;
			
			// aapt resource value: 0x7F01000A
			public const int belsazo_color_border_unchecked = 2130771978;
			
			// aapt resource value: 0x7F010007
			public const int belsazo_color_primary_dark = 2130771975;
			
			// aapt resource value: 0x7F010019
			public const int belsazo_ic_action_plus_math = 2130771993;
			
			// aapt resource value: 0x7F01000E
			public const int belsazo_ic_cluster_pin = 2130771982;
			
			// aapt resource value: 0x7F01000F
			public const int belsazo_ic_merchants_pin = 2130771983;
			
			// aapt resource value: 0x7F010005
			public const int belsazo_ic_offers_drop_down_menu = 2130771973;
			
			// aapt resource value: 0x7F01001A
			public const int belsazo_ic_status_rules = 2130771994;
			
			// aapt resource value: 0x7F01000D
			public const int belsazo_im_placeholder = 2130771981;
			
			// aapt resource value: 0x7F01000B
			public const int belsazo_indicator_color_progress_bar = 2130771979;
			
			// aapt resource value: 0x7F010016
			public const int char_representation = 2130771990;
			
			// aapt resource value: 0x7F010002
			public const int colorAccent = 2130771970;
			
			// aapt resource value: 0x7F010000
			public const int colorPrimary = 2130771968;
			
			// aapt resource value: 0x7F010001
			public const int colorPrimaryDark = 2130771969;
			
			// aapt resource value: 0x7F010015
			public const int denied_chars = 2130771989;
			
			// aapt resource value: 0x7F010012
			public const int dominantMeasurement = 2130771986;
			
			// aapt resource value: 0x7F010013
			public const int mask = 2130771987;
			
			// aapt resource value: 0x7F010018
			public const int maxHeightDp = 2130771992;
			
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
			
			// aapt resource value: 0x7F070007
			public const int ic_barcode = 2131165191;
			
			// aapt resource value: 0x7F070001
			public const int ic_clear = 2131165185;
			
			// aapt resource value: 0x7F070008
			public const int ic_qrcode = 2131165192;
			
			// aapt resource value: 0x7F070002
			public const int ic_search_w = 2131165186;
			
			// aapt resource value: 0x7F070005
			public const int splash_day = 2131165189;
			
			// aapt resource value: 0x7F070006
			public const int splash_evening = 2131165190;
			
			// aapt resource value: 0x7F070004
			public const int splash_morning = 2131165188;
			
			// aapt resource value: 0x7F070003
			public const int splash_night = 2131165187;
			
			// aapt resource value: 0x7F070009
			public const int view_outline = 2131165193;
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7F090000
			public const int MainFragmentContentFrame = 2131296256;
			
			// aapt resource value: 0x7F0901D6
			public const int accept_personal_offers_first_text = 2131296726;
			
			// aapt resource value: 0x7F0901D5
			public const int accept_personal_offers_header = 2131296725;
			
			// aapt resource value: 0x7F0901D8
			public const int accept_personal_offers_next_button = 2131296728;
			
			// aapt resource value: 0x7F0901D7
			public const int accept_personal_offers_second_text = 2131296727;
			
			// aapt resource value: 0x7F090027
			public const int base_fragment_host_frame_layout = 2131296295;
			
			// aapt resource value: 0x7F0901DC
			public const int base_quesionary_current_question_text_view = 2131296732;
			
			// aapt resource value: 0x7F0901D9
			public const int base_quesionary_recycler_view = 2131296729;
			
			// aapt resource value: 0x7F0901DB
			public const int base_questionary_bottom_viewpager = 2131296731;
			
			// aapt resource value: 0x7F0901DA
			public const int base_questionary_shadow_view = 2131296730;
			
			// aapt resource value: 0x7F0901DD
			public const int base_questionary_view = 2131296733;
			
			// aapt resource value: 0x7F090031
			public const int base_webview_view = 2131296305;
			
			// aapt resource value: 0x7F0901DE
			public const int basket_details_auto_text_view = 2131296734;
			
			// aapt resource value: 0x7F0901E2
			public const int basket_details_clear_button = 2131296738;
			
			// aapt resource value: 0x7F0901E1
			public const int basket_details_empty_text_view = 2131296737;
			
			// aapt resource value: 0x7F0901A5
			public const int basket_details_item_count_edit_text = 2131296677;
			
			// aapt resource value: 0x7F0901A2
			public const int basket_details_item_count_text_view = 2131296674;
			
			// aapt resource value: 0x7F0901A3
			public const int basket_details_item_expand_view = 2131296675;
			
			// aapt resource value: 0x7F0901A4
			public const int basket_details_item_minus_one_button = 2131296676;
			
			// aapt resource value: 0x7F0901A6
			public const int basket_details_item_plus_one_button = 2131296678;
			
			// aapt resource value: 0x7F0901A1
			public const int basket_details_item_product_text_view = 2131296673;
			
			// aapt resource value: 0x7F0901A9
			public const int basket_details_item_remove_button = 2131296681;
			
			// aapt resource value: 0x7F0901A8
			public const int basket_details_item_save_button = 2131296680;
			
			// aapt resource value: 0x7F0901A7
			public const int basket_details_item_weight_type_button = 2131296679;
			
			// aapt resource value: 0x7F0901E3
			public const int basket_details_lists_button = 2131296739;
			
			// aapt resource value: 0x7F0901DF
			public const int basket_details_recycler_view = 2131296735;
			
			// aapt resource value: 0x7F0901E0
			public const int basket_details_view_loader = 2131296736;
			
			// aapt resource value: 0x7F09026A
			public const int basket_item_more_copy = 2131296874;
			
			// aapt resource value: 0x7F09026C
			public const int basket_item_more_delete = 2131296876;
			
			// aapt resource value: 0x7F09026B
			public const int basket_item_more_rename = 2131296875;
			
			// aapt resource value: 0x7F0901E6
			public const int baskets_empty_textview = 2131296742;
			
			// aapt resource value: 0x7F0901AC
			public const int baskets_item_more_button = 2131296684;
			
			// aapt resource value: 0x7F0901AA
			public const int baskets_item_title_edit_text = 2131296682;
			
			// aapt resource value: 0x7F0901AB
			public const int baskets_item_updated_text_view = 2131296683;
			
			// aapt resource value: 0x7F0901E5
			public const int baskets_loader_progressbar = 2131296741;
			
			// aapt resource value: 0x7F09026D
			public const int baskets_menu_add_item = 2131296877;
			
			// aapt resource value: 0x7F0901E4
			public const int baskets_recycler_view = 2131296740;
			
			// aapt resource value: 0x7F090032
			public const int belsazo_toolbar = 2131296306;
			
			// aapt resource value: 0x7F090033
			public const int bottom_ConstraintLayout = 2131296307;
			
			// aapt resource value: 0x7F090052
			public const int bottom_sheet = 2131296338;
			
			// aapt resource value: 0x7F09000D
			public const int buttonsContainer = 2131296269;
			
			// aapt resource value: 0x7F090034
			public const int captcha_web_view = 2131296308;
			
			// aapt resource value: 0x7F0901A0
			public const int cardButton = 2131296672;
			
			// aapt resource value: 0x7F090044
			public const int card_imageView = 2131296324;
			
			// aapt resource value: 0x7F09021A
			public const int card_type_selector_button = 2131296794;
			
			// aapt resource value: 0x7F0901E8
			public const int choose_products_banner = 2131296744;
			
			// aapt resource value: 0x7F0901E9
			public const int choose_products_next_button = 2131296745;
			
			// aapt resource value: 0x7F090028
			public const int choose_products_recycler_view = 2131296296;
			
			// aapt resource value: 0x7F090053
			public const int closeButton = 2131296339;
			
			// aapt resource value: 0x7F090007
			public const int contentContainer = 2131296263;
			
			// aapt resource value: 0x7F09020C
			public const int contentView = 2131296780;
			
			// aapt resource value: 0x7F090054
			public const int content_frame = 2131296340;
			
			// aapt resource value: 0x7F090043
			public const int coupons_view_recycler_view = 2131296323;
			
			// aapt resource value: 0x7F090055
			public const int descriptionLabel = 2131296341;
			
			// aapt resource value: 0x7F090056
			public const int detail_bottom_sheet = 2131296342;
			
			// aapt resource value: 0x7F09020D
			public const int detail_description_text = 2131296781;
			
			// aapt resource value: 0x7F090057
			public const int detailsHolder = 2131296343;
			
			// aapt resource value: 0x7F090058
			public const int filter_recycler = 2131296344;
			
			// aapt resource value: 0x7F0901EA
			public const int finish_products_banner = 2131296746;
			
			// aapt resource value: 0x7F090029
			public const int finish_products_recycler_view = 2131296297;
			
			// aapt resource value: 0x7F090001
			public const int fragment_container = 2131296257;
			
			// aapt resource value: 0x7F090233
			public const int fragment_content = 2131296819;
			
			// aapt resource value: 0x7F09001C
			public const int framelayout_home_fragments = 2131296284;
			
			// aapt resource value: 0x7F0901AD
			public const int goods_item_check = 2131296685;
			
			// aapt resource value: 0x7F0901AE
			public const int goods_item_description = 2131296686;
			
			// aapt resource value: 0x7F0901AF
			public const int goods_item_new_price = 2131296687;
			
			// aapt resource value: 0x7F090059
			public const int image = 2131296345;
			
			// aapt resource value: 0x7F09000E
			public const int imageButton = 2131296270;
			
			// aapt resource value: 0x7F090035
			public const int imageView = 2131296309;
			
			// aapt resource value: 0x7F090036
			public const int intro_back_button = 2131296310;
			
			// aapt resource value: 0x7F090037
			public const int intro_list_tabs = 2131296311;
			
			// aapt resource value: 0x7F090038
			public const int intro_list_viewpager = 2131296312;
			
			// aapt resource value: 0x7F090039
			public const int intro_next_button = 2131296313;
			
			// aapt resource value: 0x7F0901D4
			public const int listView = 2131296724;
			
			// aapt resource value: 0x7F09005A
			public const int locationButton = 2131296346;
			
			// aapt resource value: 0x7F090008
			public const int log_text_view = 2131296264;
			
			// aapt resource value: 0x7F090009
			public const int logs_recyclerView = 2131296265;
			
			// aapt resource value: 0x7F0901EB
			public const int main_DrawerLayout = 2131296747;
			
			// aapt resource value: 0x7F0901EC
			public const int main_appBarLayout = 2131296748;
			
			// aapt resource value: 0x7F0901ED
			public const int main_content_frame = 2131296749;
			
			// aapt resource value: 0x7F090199
			public const int main_menu_frame = 2131296665;
			
			// aapt resource value: 0x7F09005B
			public const int menuButton = 2131296347;
			
			// aapt resource value: 0x7F0901EE
			public const int menu_language_button = 2131296750;
			
			// aapt resource value: 0x7F09005C
			public const int merchant_container = 2131296348;
			
			// aapt resource value: 0x7F09000F
			public const int merchants_detail_description = 2131296271;
			
			// aapt resource value: 0x7F09005D
			public const int merchants_header_holder = 2131296349;
			
			// aapt resource value: 0x7F09005E
			public const int merchants_header_text_view = 2131296350;
			
			// aapt resource value: 0x7F090010
			public const int merchants_indicator = 2131296272;
			
			// aapt resource value: 0x7F09005F
			public const int merchants_list_recycler = 2131296351;
			
			// aapt resource value: 0x7F090011
			public const int merchants_list_tabs = 2131296273;
			
			// aapt resource value: 0x7F090012
			public const int merchants_list_viewpager = 2131296274;
			
			// aapt resource value: 0x7F090060
			public const int merchants_location_text_view = 2131296352;
			
			// aapt resource value: 0x7F090061
			public const int merchants_map = 2131296353;
			
			// aapt resource value: 0x7F090013
			public const int merchants_map_overlay = 2131296275;
			
			// aapt resource value: 0x7F090014
			public const int merchants_map_overlay_layout = 2131296276;
			
			// aapt resource value: 0x7F090015
			public const int merchants_map_overlay_layout_with_stocks = 2131296277;
			
			// aapt resource value: 0x7F090016
			public const int merchants_map_view = 2131296278;
			
			// aapt resource value: 0x7F090017
			public const int merchants_search_button = 2131296279;
			
			// aapt resource value: 0x7F090018
			public const int merchants_stocks_map_list_recycler = 2131296280;
			
			// aapt resource value: 0x7F090019
			public const int merchants_textview_information = 2131296281;
			
			// aapt resource value: 0x7F090062
			public const int merchants_time_text_view = 2131296354;
			
			// aapt resource value: 0x7F09001A
			public const int merchants_viewpager_filter_floating_action_button = 2131296282;
			
			// aapt resource value: 0x7F09001B
			public const int merchants_viewpager_filters = 2131296283;
			
			// aapt resource value: 0x7F090063
			public const int newPrice = 2131296355;
			
			// aapt resource value: 0x7F0901EF
			public const int notifications_view_recycler_view = 2131296751;
			
			// aapt resource value: 0x7F0901F0
			public const int notifications_webcontent_swiperefreshlayout = 2131296752;
			
			// aapt resource value: 0x7F0901B1
			public const int offer_detail_item_description = 2131296689;
			
			// aapt resource value: 0x7F0901B3
			public const int offer_detail_item_more_button = 2131296691;
			
			// aapt resource value: 0x7F0901B2
			public const int offer_detail_item_reward = 2131296690;
			
			// aapt resource value: 0x7F0901B0
			public const int offer_detail_item_title = 2131296688;
			
			// aapt resource value: 0x7F0901F7
			public const int offer_details_brands = 2131296759;
			
			// aapt resource value: 0x7F0901F8
			public const int offer_details_brands_button = 2131296760;
			
			// aapt resource value: 0x7F0901F6
			public const int offer_details_brands_layout = 2131296758;
			
			// aapt resource value: 0x7F0901F3
			public const int offer_details_dates = 2131296755;
			
			// aapt resource value: 0x7F0901F5
			public const int offer_details_description = 2131296757;
			
			// aapt resource value: 0x7F0901B4
			public const int offer_details_instruction_text = 2131296692;
			
			// aapt resource value: 0x7F0901F9
			public const int offer_details_instructions = 2131296761;
			
			// aapt resource value: 0x7F0901FC
			public const int offer_details_map_button = 2131296764;
			
			// aapt resource value: 0x7F0901FB
			public const int offer_details_merchants = 2131296763;
			
			// aapt resource value: 0x7F0901FA
			public const int offer_details_recycler_view = 2131296762;
			
			// aapt resource value: 0x7F0901F4
			public const int offer_details_reward = 2131296756;
			
			// aapt resource value: 0x7F0901F1
			public const int offer_details_reward_description = 2131296753;
			
			// aapt resource value: 0x7F0901F2
			public const int offer_details_title = 2131296754;
			
			// aapt resource value: 0x7F090064
			public const int offer_header_holder = 2131296356;
			
			// aapt resource value: 0x7F0901B6
			public const int offer_item_brand = 2131296694;
			
			// aapt resource value: 0x7F0901B9
			public const int offer_item_dates = 2131296697;
			
			// aapt resource value: 0x7F0901B7
			public const int offer_item_description = 2131296695;
			
			// aapt resource value: 0x7F0901B8
			public const int offer_item_reward = 2131296696;
			
			// aapt resource value: 0x7F0901BA
			public const int offer_item_shopping_list_button = 2131296698;
			
			// aapt resource value: 0x7F0901B5
			public const int offer_item_title = 2131296693;
			
			// aapt resource value: 0x7F090065
			public const int offer_label = 2131296357;
			
			// aapt resource value: 0x7F090066
			public const int offers = 2131296358;
			
			// aapt resource value: 0x7F090067
			public const int offersCollectionView = 2131296359;
			
			// aapt resource value: 0x7F090068
			public const int offersHolder = 2131296360;
			
			// aapt resource value: 0x7F0901FD
			public const int offers_authorization = 2131296765;
			
			// aapt resource value: 0x7F090205
			public const int offers_bar_code_image = 2131296773;
			
			// aapt resource value: 0x7F090069
			public const int offers_bottom_sheet = 2131296361;
			
			// aapt resource value: 0x7F09020A
			public const int offers_card_bonuses = 2131296778;
			
			// aapt resource value: 0x7F090209
			public const int offers_card_number = 2131296777;
			
			// aapt resource value: 0x7F090202
			public const int offers_code_layout = 2131296770;
			
			// aapt resource value: 0x7F090203
			public const int offers_code_message = 2131296771;
			
			// aapt resource value: 0x7F09020B
			public const int offers_hide_code_button = 2131296779;
			
			// aapt resource value: 0x7F090208
			public const int offers_qr_code_error = 2131296776;
			
			// aapt resource value: 0x7F090206
			public const int offers_qr_code_image = 2131296774;
			
			// aapt resource value: 0x7F090207
			public const int offers_qr_code_loader = 2131296775;
			
			// aapt resource value: 0x7F090204
			public const int offers_qr_mode_switch = 2131296772;
			
			// aapt resource value: 0x7F09002A
			public const int offers_recycler_view = 2131296298;
			
			// aapt resource value: 0x7F090201
			public const int offers_show_code_button = 2131296769;
			
			// aapt resource value: 0x7F0901FE
			public const int offers_sign_in_button = 2131296766;
			
			// aapt resource value: 0x7F0901FF
			public const int offers_sign_up_button = 2131296767;
			
			// aapt resource value: 0x7F09002B
			public const int offers_tab_layout = 2131296299;
			
			// aapt resource value: 0x7F090200
			public const int offers_user_card = 2131296768;
			
			// aapt resource value: 0x7F09002C
			public const int offers_view_pager = 2131296300;
			
			// aapt resource value: 0x7F09002D
			public const int oldPrice = 2131296301;
			
			// aapt resource value: 0x7F09006A
			public const int openIndicator = 2131296362;
			
			// aapt resource value: 0x7F0901BD
			public const int personal_goods_item_dates = 2131296701;
			
			// aapt resource value: 0x7F0901BC
			public const int personal_goods_item_description = 2131296700;
			
			// aapt resource value: 0x7F0901BB
			public const int personal_goods_item_title = 2131296699;
			
			// aapt resource value: 0x7F09002E
			public const int personal_goods_recycler_view = 2131296302;
			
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
			
			// aapt resource value: 0x7F09020E
			public const int personal_offer_details_dates = 2131296782;
			
			// aapt resource value: 0x7F09020F
			public const int personal_offer_details_description_button = 2131296783;
			
			// aapt resource value: 0x7F090211
			public const int personal_offer_details_map_button = 2131296785;
			
			// aapt resource value: 0x7F090210
			public const int personal_offer_details_merchants = 2131296784;
			
			// aapt resource value: 0x7F090212
			public const int personal_offer_details_recycler_view = 2131296786;
			
			// aapt resource value: 0x7F09003A
			public const int pop_up_host_layout = 2131296314;
			
			// aapt resource value: 0x7F09006B
			public const int priceView = 2131296363;
			
			// aapt resource value: 0x7F090217
			public const int profile_barcode_layout = 2131296791;
			
			// aapt resource value: 0x7F090213
			public const int profile_base_confirm_code_header_textView = 2131296787;
			
			// aapt resource value: 0x7F090216
			public const int profile_base_confirm_code_repeat_code_button = 2131296790;
			
			// aapt resource value: 0x7F090215
			public const int profile_base_confirm_code_submit_button = 2131296789;
			
			// aapt resource value: 0x7F090214
			public const int profile_base_confirm_code_textInput = 2131296788;
			
			// aapt resource value: 0x7F0901BF
			public const int profile_card_bonus_expire_balance_title = 2131296703;
			
			// aapt resource value: 0x7F0901BE
			public const int profile_card_bonus_expire_period_title = 2131296702;
			
			// aapt resource value: 0x7F0901C1
			public const int profile_card_bonus_expire_table_gain = 2131296705;
			
			// aapt resource value: 0x7F0901C0
			public const int profile_card_bonus_expire_table_period = 2131296704;
			
			// aapt resource value: 0x7F0901C2
			public const int profile_card_bonus_expire_table_withdraw = 2131296706;
			
			// aapt resource value: 0x7F0901C3
			public const int profile_card_bonus_history_period_title = 2131296707;
			
			// aapt resource value: 0x7F0901C5
			public const int profile_card_bonus_history_table_amount = 2131296709;
			
			// aapt resource value: 0x7F0901C4
			public const int profile_card_bonus_history_table_date = 2131296708;
			
			// aapt resource value: 0x7F0901C7
			public const int profile_card_bonus_linear_view = 2131296711;
			
			// aapt resource value: 0x7F0901C6
			public const int profile_card_bonus_view_arrow_image = 2131296710;
			
			// aapt resource value: 0x7F090045
			public const int profile_card_currency_multy_recycler_view = 2131296325;
			
			// aapt resource value: 0x7F090046
			public const int profile_card_currency_recycler_view = 2131296326;
			
			// aapt resource value: 0x7F090047
			public const int profile_card_details_currency_recycler_view = 2131296327;
			
			// aapt resource value: 0x7F090048
			public const int profile_card_details_nested_scroll_view = 2131296328;
			
			// aapt resource value: 0x7F09021C
			public const int profile_card_empty_textView = 2131296796;
			
			// aapt resource value: 0x7F090049
			public const int profile_card_logo_image_view = 2131296329;
			
			// aapt resource value: 0x7F09026E
			public const int profile_card_menu_add_card = 2131296878;
			
			// aapt resource value: 0x7F09004A
			public const int profile_card_nested_scroll_view = 2131296330;
			
			// aapt resource value: 0x7F09021B
			public const int profile_card_recycler_view = 2131296795;
			
			// aapt resource value: 0x7F09004B
			public const int profile_card_status_recycler_view = 2131296331;
			
			// aapt resource value: 0x7F09004C
			public const int profile_card_statuses_recycler_view = 2131296332;
			
			// aapt resource value: 0x7F090219
			public const int profile_card_view_recycler_view = 2131296793;
			
			// aapt resource value: 0x7F09021D
			public const int profile_change_password_recycler_view = 2131296797;
			
			// aapt resource value: 0x7F09021F
			public const int profile_confirm_throw_link_submit_button = 2131296799;
			
			// aapt resource value: 0x7F09021E
			public const int profile_contact_recycler_view = 2131296798;
			
			// aapt resource value: 0x7F090218
			public const int profile_qrcode_layout = 2131296792;
			
			// aapt resource value: 0x7F090230
			public const int profile_reset_password_recycler_view = 2131296816;
			
			// aapt resource value: 0x7F09004D
			public const int profile_status_chart_view = 2131296333;
			
			// aapt resource value: 0x7F09004E
			public const int profile_status_connecte_line_view = 2131296334;
			
			// aapt resource value: 0x7F09004F
			public const int profile_status_menu_rules = 2131296335;
			
			// aapt resource value: 0x7F09001D
			public const int purchase_history_accruals_arrow = 2131296285;
			
			// aapt resource value: 0x7F09001E
			public const int purchase_history_accruals_card_view = 2131296286;
			
			// aapt resource value: 0x7F09001F
			public const int purchase_history_amount_arrow = 2131296287;
			
			// aapt resource value: 0x7F090020
			public const int purchase_history_bonuses_card_view = 2131296288;
			
			// aapt resource value: 0x7F090021
			public const int purchase_history_bottom_sheet_card_view = 2131296289;
			
			// aapt resource value: 0x7F090022
			public const int purchase_history_date_from = 2131296290;
			
			// aapt resource value: 0x7F090023
			public const int purchase_history_date_to = 2131296291;
			
			// aapt resource value: 0x7F090024
			public const int purchase_history_recycler_view = 2131296292;
			
			// aapt resource value: 0x7F090025
			public const int purchase_history_reset_filters = 2131296293;
			
			// aapt resource value: 0x7F090026
			public const int purchase_history_shadow_view = 2131296294;
			
			// aapt resource value: 0x7F09019F
			public const int qr_bar_code_constrain_layout = 2131296671;
			
			// aapt resource value: 0x7F090225
			public const int question_checkbox_view = 2131296805;
			
			// aapt resource value: 0x7F090224
			public const int question_editable_view = 2131296804;
			
			// aapt resource value: 0x7F090226
			public const int question_edittext_view = 2131296806;
			
			// aapt resource value: 0x7F090223
			public const int question_header_textView = 2131296803;
			
			// aapt resource value: 0x7F090221
			public const int question_icon_view = 2131296801;
			
			// aapt resource value: 0x7F090227
			public const int question_layout_view = 2131296807;
			
			// aapt resource value: 0x7F090220
			public const int question_name_view = 2131296800;
			
			// aapt resource value: 0x7F090228
			public const int question_textview_view = 2131296808;
			
			// aapt resource value: 0x7F09022C
			public const int reset_password_code_edit_text = 2131296812;
			
			// aapt resource value: 0x7F09022F
			public const int reset_password_confirm_password_edit_text = 2131296815;
			
			// aapt resource value: 0x7F090229
			public const int reset_password_confirm_text_view = 2131296809;
			
			// aapt resource value: 0x7F09022A
			public const int reset_password_contact_text_view = 2131296810;
			
			// aapt resource value: 0x7F0901C8
			public const int reset_password_demand_check_box = 2131296712;
			
			// aapt resource value: 0x7F090232
			public const int reset_password_fragment_host_frame_layout = 2131296818;
			
			// aapt resource value: 0x7F09022E
			public const int reset_password_new_password_edit_text = 2131296814;
			
			// aapt resource value: 0x7F09022D
			public const int reset_password_repeat_code_button = 2131296813;
			
			// aapt resource value: 0x7F090236
			public const int reset_password_search_button = 2131296822;
			
			// aapt resource value: 0x7F090235
			public const int reset_password_search_phone_edit_text = 2131296821;
			
			// aapt resource value: 0x7F090234
			public const int reset_password_search_prefix_button = 2131296820;
			
			// aapt resource value: 0x7F090231
			public const int reset_password_submit_button = 2131296817;
			
			// aapt resource value: 0x7F09022B
			public const int reset_password_wrong_contact_button = 2131296811;
			
			// aapt resource value: 0x7F09002F
			public const int rewardText = 2131296303;
			
			// aapt resource value: 0x7F09006C
			public const int searchTextField = 2131296364;
			
			// aapt resource value: 0x7F09006D
			public const int search_cancel_button = 2131296365;
			
			// aapt resource value: 0x7F09006E
			public const int search_clear_button = 2131296366;
			
			// aapt resource value: 0x7F09000A
			public const int search_close_imageButton = 2131296266;
			
			// aapt resource value: 0x7F09000B
			public const int search_start_imageButton = 2131296267;
			
			// aapt resource value: 0x7F09006F
			public const int search_tabs = 2131296367;
			
			// aapt resource value: 0x7F09000C
			public const int search_text = 2131296268;
			
			// aapt resource value: 0x7F090237
			public const int selected_products_banner = 2131296823;
			
			// aapt resource value: 0x7F090238
			public const int selected_products_next_button = 2131296824;
			
			// aapt resource value: 0x7F090030
			public const int selected_products_recycler_view = 2131296304;
			
			// aapt resource value: 0x7F090070
			public const int showOffersButton = 2131296368;
			
			// aapt resource value: 0x7F090241
			public const int signin_cancel_button = 2131296833;
			
			// aapt resource value: 0x7F090002
			public const int signin_confirm_code_back_button = 2131296258;
			
			// aapt resource value: 0x7F090239
			public const int signin_confirm_code_contact = 2131296825;
			
			// aapt resource value: 0x7F090003
			public const int signin_confirm_code_pin_input = 2131296259;
			
			// aapt resource value: 0x7F09023B
			public const int signin_confirm_code_repeat_button = 2131296827;
			
			// aapt resource value: 0x7F09023A
			public const int signin_confirm_code_submit_button = 2131296826;
			
			// aapt resource value: 0x7F090004
			public const int signin_password_textView = 2131296260;
			
			// aapt resource value: 0x7F09023D
			public const int signin_phone_editText = 2131296829;
			
			// aapt resource value: 0x7F09023C
			public const int signin_phone_prefix = 2131296828;
			
			// aapt resource value: 0x7F09023F
			public const int signin_reset_password_button = 2131296831;
			
			// aapt resource value: 0x7F090240
			public const int signin_signup_button = 2131296832;
			
			// aapt resource value: 0x7F090005
			public const int signin_social_recyclerView = 2131296261;
			
			// aapt resource value: 0x7F09023E
			public const int signin_submit_button = 2131296830;
			
			// aapt resource value: 0x7F090258
			public const int signup_accept_offer_checkBox = 2131296856;
			
			// aapt resource value: 0x7F09025A
			public const int signup_accept_privacy_checkBox = 2131296858;
			
			// aapt resource value: 0x7F09025C
			public const int signup_accept_subscription_checkBox = 2131296860;
			
			// aapt resource value: 0x7F090246
			public const int signup_assign_card_cancel_button = 2131296838;
			
			// aapt resource value: 0x7F090244
			public const int signup_assign_card_submit_button = 2131296836;
			
			// aapt resource value: 0x7F09025E
			public const int signup_cancel_button = 2131296862;
			
			// aapt resource value: 0x7F090242
			public const int signup_card_number_editText = 2131296834;
			
			// aapt resource value: 0x7F090247
			public const int signup_confirm_code_contact = 2131296839;
			
			// aapt resource value: 0x7F090248
			public const int signup_confirm_code_editText = 2131296840;
			
			// aapt resource value: 0x7F09024A
			public const int signup_confirm_code_repeat_button = 2131296842;
			
			// aapt resource value: 0x7F090249
			public const int signup_confirm_code_submit_button = 2131296841;
			
			// aapt resource value: 0x7F09024B
			public const int signup_confirm_code_wrong_contact_button = 2131296843;
			
			// aapt resource value: 0x7F09024D
			public const int signup_confirm_password_editText = 2131296845;
			
			// aapt resource value: 0x7F090250
			public const int signup_new_password_cancel_button = 2131296848;
			
			// aapt resource value: 0x7F09024C
			public const int signup_new_password_editText = 2131296844;
			
			// aapt resource value: 0x7F09024F
			public const int signup_new_password_submit_button = 2131296847;
			
			// aapt resource value: 0x7F090259
			public const int signup_offer_button = 2131296857;
			
			// aapt resource value: 0x7F090006
			public const int signup_offer_content = 2131296262;
			
			// aapt resource value: 0x7F0901C9
			public const int signup_password_rule_checkBox = 2131296713;
			
			// aapt resource value: 0x7F09024E
			public const int signup_password_rules_recyclerView = 2131296846;
			
			// aapt resource value: 0x7F090255
			public const int signup_phone_editText = 2131296853;
			
			// aapt resource value: 0x7F090256
			public const int signup_phone_error = 2131296854;
			
			// aapt resource value: 0x7F090254
			public const int signup_phone_prefix = 2131296852;
			
			// aapt resource value: 0x7F09025B
			public const int signup_privacy_button = 2131296859;
			
			// aapt resource value: 0x7F090257
			public const int signup_referrer_editText = 2131296855;
			
			// aapt resource value: 0x7F090243
			public const int signup_scan_card_button = 2131296835;
			
			// aapt resource value: 0x7F09025D
			public const int signup_submit_button = 2131296861;
			
			// aapt resource value: 0x7F090253
			public const int signup_type_card_cancel_button = 2131296851;
			
			// aapt resource value: 0x7F090252
			public const int signup_type_card_physical_button = 2131296850;
			
			// aapt resource value: 0x7F090251
			public const int signup_type_card_virtual_button = 2131296849;
			
			// aapt resource value: 0x7F090245
			public const int signup_virtual_card_button = 2131296837;
			
			// aapt resource value: 0x7F0901CA
			public const int social_item_text = 2131296714;
			
			// aapt resource value: 0x7F09003B
			public const int social_webView = 2131296315;
			
			// aapt resource value: 0x7F090050
			public const int status_achieved_image_view = 2131296336;
			
			// aapt resource value: 0x7F090262
			public const int support_service_chat_attach_button = 2131296866;
			
			// aapt resource value: 0x7F090265
			public const int support_service_chat_call_button = 2131296869;
			
			// aapt resource value: 0x7F0901CE
			public const int support_service_chat_message_cancel_button = 2131296718;
			
			// aapt resource value: 0x7F0901D1
			public const int support_service_chat_message_date_text_view = 2131296721;
			
			// aapt resource value: 0x7F090263
			public const int support_service_chat_message_edit_text = 2131296867;
			
			// aapt resource value: 0x7F0901CB
			public const int support_service_chat_message_error_layout = 2131296715;
			
			// aapt resource value: 0x7F0901CC
			public const int support_service_chat_message_error_text_view = 2131296716;
			
			// aapt resource value: 0x7F0901D0
			public const int support_service_chat_message_image_view = 2131296720;
			
			// aapt resource value: 0x7F0901D2
			public const int support_service_chat_message_login_text_view = 2131296722;
			
			// aapt resource value: 0x7F0901CD
			public const int support_service_chat_message_send_again_button = 2131296717;
			
			// aapt resource value: 0x7F0901CF
			public const int support_service_chat_message_text_view = 2131296719;
			
			// aapt resource value: 0x7F09025F
			public const int support_service_chat_recycler_view = 2131296863;
			
			// aapt resource value: 0x7F090264
			public const int support_service_chat_send_button = 2131296868;
			
			// aapt resource value: 0x7F090261
			public const int support_service_chat_view_empty_textView = 2131296865;
			
			// aapt resource value: 0x7F090260
			public const int support_service_chat_view_loader = 2131296864;
			
			// aapt resource value: 0x7F090269
			public const int support_service_intro_chat_button = 2131296873;
			
			// aapt resource value: 0x7F090268
			public const int support_service_intro_email_button = 2131296872;
			
			// aapt resource value: 0x7F090266
			public const int support_service_intro_empty_text_view = 2131296870;
			
			// aapt resource value: 0x7F090267
			public const int support_service_intro_phone_button = 2131296871;
			
			// aapt resource value: 0x7F0901E7
			public const int switcher = 2131296743;
			
			// aapt resource value: 0x7F090071
			public const int title = 2131296369;
			
			// aapt resource value: 0x7F09003C
			public const int update_accept_button = 2131296316;
			
			// aapt resource value: 0x7F09003D
			public const int update_constraintLayout = 2131296317;
			
			// aapt resource value: 0x7F09003E
			public const int update_dismiss_button = 2131296318;
			
			// aapt resource value: 0x7F09003F
			public const int update_imageview = 2131296319;
			
			// aapt resource value: 0x7F090040
			public const int update_reject_button = 2131296320;
			
			// aapt resource value: 0x7F090041
			public const int update_text_textview = 2131296321;
			
			// aapt resource value: 0x7F090042
			public const int update_title_textview = 2131296322;
			
			// aapt resource value: 0x7F090222
			public const int value = 2131296802;
			
			// aapt resource value: 0x7F0901D3
			public const int versionText = 2131296723;
			
			// aapt resource value: 0x7F090051
			public const int webView = 2131296337;
			
			// aapt resource value: 0x7F090072
			public const int zoomInButton = 2131296370;
			
			// aapt resource value: 0x7F090073
			public const int zoomOutButton = 2131296371;
			
		}
		
		public class String {
			
			// aapt resource value: 0x7F110000
			public const int app_name = 2131820544;
			
			// aapt resource value: 0x7F110003
			public const int base_questionary_save = 2131820547;
			
			// aapt resource value: 0x7F110002
			public const int notifications_delete = 2131820546;
			
			// aapt resource value: 0x7F110001
			public const int notifications_unread = 2131820545;
			
			// aapt resource value: 0x7F11000F
			public const int profile_add_card = 2131820559;
			
			// aapt resource value: 0x7F110012
			public const int profile_attach_card = 2131820562;
			
			// aapt resource value: 0x7F110008
			public const int profile_cancel = 2131820552;
			
			// aapt resource value: 0x7F11000E
			public const int profile_card_actions = 2131820558;
			
			// aapt resource value: 0x7F110010
			public const int profile_card_number = 2131820560;
			
			// aapt resource value: 0x7F11000C
			public const int profile_change_password = 2131820556;
			
			// aapt resource value: 0x7F110017
			public const int profile_confirm = 2131820567;
			
			// aapt resource value: 0x7F110016
			public const int profile_confirm_code = 2131820566;
			
			// aapt resource value: 0x7F11000B
			public const int profile_confirm_password = 2131820555;
			
			// aapt resource value: 0x7F110007
			public const int profile_confirmed_by_link = 2131820551;
			
			// aapt resource value: 0x7F110015
			public const int profile_deregistration_reason = 2131820565;
			
			// aapt resource value: 0x7F110005
			public const int profile_email_hint = 2131820549;
			
			// aapt resource value: 0x7F110006
			public const int profile_get_code = 2131820550;
			
			// aapt resource value: 0x7F11000A
			public const int profile_new_password = 2131820554;
			
			// aapt resource value: 0x7F11000D
			public const int profile_no_cards = 2131820557;
			
			// aapt resource value: 0x7F110009
			public const int profile_old_password = 2131820553;
			
			// aapt resource value: 0x7F110011
			public const int profile_password = 2131820561;
			
			// aapt resource value: 0x7F110004
			public const int profile_phone_hint = 2131820548;
			
			// aapt resource value: 0x7F110013
			public const int profile_scan_card = 2131820563;
			
			// aapt resource value: 0x7F110014
			public const int profile_virtual_card = 2131820564;
			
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
			
			public static int[] AspectRatio = new int[] {2130771984, 2130771985, 2130771986};
			
			// aapt resource value: 0x0
			public const int AspectRatio_aspectRatio = 0;
			
			// aapt resource value: 0x1
			public const int AspectRatio_aspectRatioEnabled = 1;
			
			// aapt resource value: 0x2
			public const int AspectRatio_dominantMeasurement = 2;
			
			public static int[] MaskedEditText = new int[] {2130771987, 2130771988, 2130771989, 2130771990};
			
			// aapt resource value: 0x1
			public const int MaskedEditText_allowed_chars = 1;
			
			// aapt resource value: 0x3
			public const int MaskedEditText_char_representation = 3;
			
			// aapt resource value: 0x2
			public const int MaskedEditText_denied_chars = 2;
			
			// aapt resource value: 0x0
			public const int MaskedEditText_mask = 0;
			
			public static int[] SectionListView = new int[] {2130771991};
			
			// aapt resource value: 0x0
			public const int SectionListView_SectionItemTemplate = 0;
			
			public static int[] caldavex_ui_android_RecyclerEmptyMaxHeightView = new int[] {2130771992};
			
			// aapt resource value: 0x0
			public const int caldavex_ui_android_RecyclerEmptyMaxHeightView_maxHeightDp = 0;
			
		}
	}
}
