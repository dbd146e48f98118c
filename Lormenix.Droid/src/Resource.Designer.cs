#pragma warning disable 1591

namespace Lormenix.Droid {
	
	
	/// <summary>
	///  <para>Central place for all of the resources needed to build an Application from its components. Strings, layouts, images, and all the others.</para>
	///  <para> Resources, at the front end, are well-named constants. Instead of filenames and numbers, you can reference your resources with a symbolic name such as R.layout.main_screen or R.drawable.alert_icon.</para>
	///  <para> To generate these constants, simply compile your code. Application Assets are in /assets, Strings, ColorLists, and individual Colors are in res/values/, images go to res/drawable or any alternative resources location (see below) and XML resources go into any of /res/anim, /res/drawable, /res/layout, /res/menu, /res/values or /res/xml. Every one of these files is compiled to give you access to the resource.</para>
	///  <para> Resources are referenced either from Code or other Xml Resources. For example:</para>
	///  <para>                 View carousel = FindViewById(Resource.Id.carousel);</para>
	///  <para>                 ImageView icon = (ImageView) FindViewById(Resource.Id.icon);</para>
	///  <para>         It is also possible to write full class names: <c>android.graphics.Bitmap.CompressFormat.JPEG</c> for example, instead of the C# conventional Android.Graphics.Bitmap.CompressFormat.Jpeg.</para>
	///  <para>         From XML: </para>
	///  <para> &lt;ImageView</para>
	///  <para>                 android:id="@+id/icon"</para>
	///  <para>                 android:src="@drawable/alert_icon" /&gt;</para>
	///  <para>         Resource ids don't explicitly need to begin with '@&#160;+'. '@&#160;' is sufficient. The plus indicates that the id needs to be created. After F5 regeneration, the system should have added numeric values for the identifiers in the &lt;resource&gt;&lt;id&gt; section.</para>
	/// </summary>
	public partial class Resource {
		
		public partial class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f0a0000
			public const int abc_config_activityDefaultDur = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int abc_config_activityShortDur = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int app_bar_elevation_anim_duration = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int bottom_sheet_slide_duration = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int cancel_button_image_alpha = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int config_tooltipAnimTime = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int design_snackbar_text_max_lines = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int design_tab_indicator_anim_duration_ms = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int google_play_services_version = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int hide_password_duration = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int mtrl_badge_max_character_count = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int mtrl_btn_anim_delay_ms = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int mtrl_btn_anim_duration_ms = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int mtrl_calendar_header_orientation = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int mtrl_calendar_selection_text_lines = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int mtrl_calendar_year_selector_span = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int mtrl_card_anim_delay_ms = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int mtrl_card_anim_duration_ms = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int mtrl_chip_anim_duration = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int mtrl_tab_indicator_anim_duration_ms = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int show_password_duration = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public const int status_bar_notification_info_maxnum = 2131361813;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Interpolator {
			
			// aapt resource value: 0x7f0b0000
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int fast_out_slow_in = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int mtrl_fast_out_linear_in = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int mtrl_fast_out_slow_in = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int mtrl_linear = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int mtrl_linear_out_slow_in = 2131427338;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7F0C0156
			public const int _template_goods_recycler_item = 2131493206;
			
			// aapt resource value: 0x7F0C0154
			public const int profile_deregistration_confirm_code_view = 2131493204;
			
			// aapt resource value: 0x7F0C0155
			public const int profile_deregistration_reason_view = 2131493205;
			
			// aapt resource value: 0x7F0C0149
			public const int _merge_merchants_tabs = 2131493193;
			
			// aapt resource value: 0x7F0C014A
			public const int _template_merchants_with_stocks_map_item = 2131493194;
			
			// aapt resource value: 0x7F0C014B
			public const int _template_merchants_without_stocks_map_item = 2131493195;
			
			// aapt resource value: 0x7F0C014C
			public const int merchants_detail_view = 2131493196;
			
			// aapt resource value: 0x7F0C014D
			public const int merchants_list_view = 2131493197;
			
			// aapt resource value: 0x7F0C014E
			public const int merchants_map_overlay_view = 2131493198;
			
			// aapt resource value: 0x7F0C014F
			public const int merchants_map_view = 2131493199;
			
			// aapt resource value: 0x7F0C0150
			public const int merchants_search_tabs_view = 2131493200;
			
			// aapt resource value: 0x7F0C0151
			public const int merchants_search_text_view = 2131493201;
			
			// aapt resource value: 0x7F0C0152
			public const int merchants_search_view = 2131493202;
			
			// aapt resource value: 0x7F0C0153
			public const int merchants_viewpager_view = 2131493203;
			
			// aapt resource value: 0x7F0C0148
			public const int coupons_view = 2131493192;
			
			// aapt resource value: 0x7F0C0147
			public const int localization_view = 2131493191;
			
			public const int abc_action_bar_title_item = 2131492924;
			
			public const int abc_action_bar_up_container = 2131492925;
			
			public const int abc_action_menu_item_layout = 2131492926;
			
			public const int abc_action_menu_layout = 2131492927;
			
			public const int abc_action_mode_bar = 2131492928;
			
			public const int abc_action_mode_close_item_material = 2131492929;
			
			public const int abc_activity_chooser_view = 2131492930;
			
			public const int abc_activity_chooser_view_list_item = 2131492931;
			
			public const int abc_alert_dialog_button_bar_material = 2131492932;
			
			public const int abc_alert_dialog_material = 2131492933;
			
			public const int abc_alert_dialog_title_material = 2131492934;
			
			public const int abc_cascading_menu_item_layout = 2131492935;
			
			public const int abc_dialog_title_material = 2131492936;
			
			public const int abc_expanded_menu_layout = 2131492937;
			
			public const int abc_list_menu_item_checkbox = 2131492938;
			
			public const int abc_list_menu_item_icon = 2131492939;
			
			public const int abc_list_menu_item_layout = 2131492940;
			
			public const int abc_list_menu_item_radio = 2131492941;
			
			public const int abc_popup_menu_header_item_layout = 2131492942;
			
			public const int abc_popup_menu_item_layout = 2131492943;
			
			public const int abc_screen_content_include = 2131492944;
			
			public const int abc_screen_simple = 2131492945;
			
			public const int abc_screen_simple_overlay_action_mode = 2131492946;
			
			public const int abc_screen_toolbar = 2131492947;
			
			public const int abc_search_dropdown_item_icons_2line = 2131492948;
			
			public const int abc_search_view = 2131492949;
			
			public const int abc_select_dialog_material = 2131492950;
			
			public const int abc_tooltip = 2131492951;
			
			public const int about_app_view = 2131492952;
			
			public const int accept_personal_offers_view = 2131492953;
			
			public const int activity_webview = 2131492954;
			
			public const int amu_info_window = 2131492955;
			
			public const int amu_text_bubble = 2131492956;
			
			public const int amu_webview = 2131492957;
			
			public const int barcode_overlay_view = 2131492958;
			
			public const int base_fragment_host_activity = 2131492959;
			
			public const int base_questionary_view = 2131492960;
			
			public const int base_web_view = 2131492961;
			
			public const int baskets_view = 2131492963;
			
			public const int basket_details_view = 2131492962;
			
			public const int browser_actions_context_menu_page = 2131492964;
			
			public const int browser_actions_context_menu_row = 2131492965;
			
			public const int captcha_view = 2131492966;
			
			public const int cell_checkbox_with_text_template = 2131492967;
			
			public const int cell_header_template = 2131492968;
			
			public const int cell_multi_line_template = 2131492969;
			
			public const int cell_single_center_line_template = 2131492970;
			
			public const int cell_switch_image_multi_line_template = 2131492971;
			
			public const int cell_switch_image_single_line_template = 2131492972;
			
			public const int cell_switch_template = 2131492973;
			
			public const int cell_two_line_with_avatar_template = 2131492974;
			
			public const int choose_products_view = 2131492975;
			
			public const int coupon_details_qr_view = 2131492976;
			
			public const int coupon_details_uri_view = 2131492977;
			
			public const int custom_dialog = 2131492978;
			
			public const int design_bottom_navigation_item = 2131492979;
			
			public const int design_bottom_sheet_dialog = 2131492980;
			
			public const int design_layout_snackbar = 2131492981;
			
			public const int design_layout_snackbar_include = 2131492982;
			
			public const int design_layout_tab_icon = 2131492983;
			
			public const int design_layout_tab_text = 2131492984;
			
			public const int design_menu_item_action_area = 2131492985;
			
			public const int design_navigation_item = 2131492986;
			
			public const int design_navigation_item_header = 2131492987;
			
			public const int design_navigation_item_separator = 2131492988;
			
			public const int design_navigation_item_subheader = 2131492989;
			
			public const int design_navigation_menu = 2131492990;
			
			public const int design_navigation_menu_item = 2131492991;
			
			public const int design_text_input_end_icon = 2131492992;
			
			public const int design_text_input_start_icon = 2131492993;
			
			public const int expand_button = 2131492994;
			
			public const int finish_products_view = 2131492995;
			
			public const int image_frame = 2131492996;
			
			public const int intro_birthday_bonuses_view = 2131492997;
			
			public const int intro_bonuses_purchases_view = 2131492998;
			
			public const int intro_coupons_view = 2131492999;
			
			public const int intro_localization_view = 2131493000;
			
			public const int intro_personal_discounts_view = 2131493001;
			
			public const int intro_status_system_view = 2131493002;
			
			public const int intro_viewpager_view = 2131493003;
			
			public const int intro_virtual_card_view = 2131493004;
			
			public const int loading = 2131493005;
			
			public const int loadingimage = 2131493006;
			
			public const int loadingprogress = 2131493007;
			
			public const int logs_view = 2131493008;
			
			public const int main_activity = 2131493009;
			
			public const int main_content_activity = 2131493010;
			
			public const int main_splash_activity = 2131493011;
			
			public const int material_chip_input_combo = 2131493012;
			
			public const int material_clockface_textview = 2131493017;
			
			public const int material_clockface_view = 2131493018;
			
			public const int material_clock_display = 2131493013;
			
			public const int material_clock_display_divider = 2131493014;
			
			public const int material_clock_period_toggle = 2131493015;
			
			public const int material_clock_period_toggle_land = 2131493016;
			
			public const int material_radial_view_group = 2131493019;
			
			public const int material_textinput_timepicker = 2131493020;
			
			public const int material_timepicker = 2131493023;
			
			public const int material_timepicker_dialog = 2131493024;
			
			public const int material_timepicker_textinput_display = 2131493025;
			
			public const int material_time_chip = 2131493021;
			
			public const int material_time_input = 2131493022;
			
			public const int mdtp_date_picker_dialog = 2131493026;
			
			public const int mdtp_date_picker_dialog_v2 = 2131493027;
			
			public const int mdtp_date_picker_header_view = 2131493028;
			
			public const int mdtp_date_picker_header_view_v2 = 2131493029;
			
			public const int mdtp_date_picker_selected_date = 2131493030;
			
			public const int mdtp_date_picker_selected_date_v2 = 2131493031;
			
			public const int mdtp_date_picker_view_animator = 2131493032;
			
			public const int mdtp_date_picker_view_animator_v2 = 2131493033;
			
			public const int mdtp_daypicker_group = 2131493034;
			
			public const int mdtp_done_button = 2131493035;
			
			public const int mdtp_time_header_label = 2131493036;
			
			public const int mdtp_time_picker_dialog = 2131493037;
			
			public const int mdtp_time_picker_dialog_v2 = 2131493038;
			
			public const int mdtp_time_title_view = 2131493039;
			
			public const int mdtp_time_title_view_v2 = 2131493040;
			
			public const int mdtp_year_label_text_view = 2131493041;
			
			public const int menu_header_view = 2131493042;
			
			public const int menu_view = 2131493043;
			
			public const int merchants_v2_filter_item = 2131493046;
			
			public const int merchants_v2_offer_recycler_item = 2131493047;
			
			public const int merchants_v2_view = 2131493048;
			
			public const int merchant_v2_details_view = 2131493044;
			
			public const int merchant_v2_offers_view = 2131493045;
			
			public const int mtrl_alert_dialog = 2131493049;
			
			public const int mtrl_alert_dialog_actions = 2131493050;
			
			public const int mtrl_alert_dialog_title = 2131493051;
			
			public const int mtrl_alert_select_dialog_item = 2131493052;
			
			public const int mtrl_alert_select_dialog_multichoice = 2131493053;
			
			public const int mtrl_alert_select_dialog_singlechoice = 2131493054;
			
			public const int mtrl_calendar_day = 2131493055;
			
			public const int mtrl_calendar_days_of_week = 2131493057;
			
			public const int mtrl_calendar_day_of_week = 2131493056;
			
			public const int mtrl_calendar_horizontal = 2131493058;
			
			public const int mtrl_calendar_month = 2131493059;
			
			public const int mtrl_calendar_months = 2131493062;
			
			public const int mtrl_calendar_month_labeled = 2131493060;
			
			public const int mtrl_calendar_month_navigation = 2131493061;
			
			public const int mtrl_calendar_vertical = 2131493063;
			
			public const int mtrl_calendar_year = 2131493064;
			
			public const int mtrl_layout_snackbar = 2131493065;
			
			public const int mtrl_layout_snackbar_include = 2131493066;
			
			public const int mtrl_picker_actions = 2131493067;
			
			public const int mtrl_picker_dialog = 2131493068;
			
			public const int mtrl_picker_fullscreen = 2131493069;
			
			public const int mtrl_picker_header_dialog = 2131493070;
			
			public const int mtrl_picker_header_fullscreen = 2131493071;
			
			public const int mtrl_picker_header_selection_text = 2131493072;
			
			public const int mtrl_picker_header_title_text = 2131493073;
			
			public const int mtrl_picker_header_toggle = 2131493074;
			
			public const int mtrl_picker_text_input_date = 2131493075;
			
			public const int mtrl_picker_text_input_date_range = 2131493076;
			
			public const int my_coupons_view = 2131493077;
			
			public const int notifications_view = 2131493094;
			
			public const int notifications_web_view = 2131493095;
			
			public const int notification_action = 2131493078;
			
			public const int notification_action_tombstone = 2131493079;
			
			public const int notification_details_view = 2131493080;
			
			public const int notification_media_action = 2131493081;
			
			public const int notification_media_cancel_action = 2131493082;
			
			public const int notification_template_big_media = 2131493083;
			
			public const int notification_template_big_media_custom = 2131493084;
			
			public const int notification_template_big_media_narrow = 2131493085;
			
			public const int notification_template_big_media_narrow_custom = 2131493086;
			
			public const int notification_template_custom_big = 2131493087;
			
			public const int notification_template_icon_group = 2131493088;
			
			public const int notification_template_lines_media = 2131493089;
			
			public const int notification_template_media = 2131493090;
			
			public const int notification_template_media_custom = 2131493091;
			
			public const int notification_template_part_chronometer = 2131493092;
			
			public const int notification_template_part_time = 2131493093;
			
			public const int offers_view = 2131493099;
			
			public const int offer_details_reward_view = 2131493096;
			
			public const int offer_details_view = 2131493097;
			
			public const int offer_viewpager_view = 2131493098;
			
			public const int pdfviewer_view = 2131493100;
			
			public const int personal_goods_list_view = 2131493101;
			
			public const int personal_offer_details_description_view = 2131493102;
			
			public const int personal_offer_details_view = 2131493103;
			
			public const int phone_editable_layout = 2131493104;
			
			public const int pop_up_fragment_host_activity = 2131493105;
			
			public const int preference = 2131493106;
			
			public const int preference_category = 2131493107;
			
			public const int preference_category_material = 2131493108;
			
			public const int preference_dialog_edittext = 2131493109;
			
			public const int preference_dropdown = 2131493110;
			
			public const int preference_dropdown_material = 2131493111;
			
			public const int preference_information = 2131493112;
			
			public const int preference_information_material = 2131493113;
			
			public const int preference_list_fragment = 2131493114;
			
			public const int preference_material = 2131493115;
			
			public const int preference_recyclerview = 2131493116;
			
			public const int preference_widget_checkbox = 2131493117;
			
			public const int preference_widget_seekbar = 2131493118;
			
			public const int preference_widget_seekbar_material = 2131493119;
			
			public const int preference_widget_switch = 2131493120;
			
			public const int preference_widget_switch_compat = 2131493121;
			
			public const int profile_attach_card_view = 2131493122;
			
			public const int profile_barcode_view = 2131493123;
			
			public const int profile_base_confirm_code_view = 2131493124;
			
			public const int profile_block_card_view = 2131493125;
			
			public const int profile_cards_view = 2131493129;
			
			public const int profile_card_details_view = 2131493126;
			
			public const int profile_card_view = 2131493127;
			
			public const int profile_card_view_old = 2131493128;
			
			public const int profile_change_password_view = 2131493130;
			
			public const int profile_contact_change_email_view = 2131493131;
			
			public const int profile_contact_change_phone_view = 2131493132;
			
			public const int profile_contact_view = 2131493133;
			
			public const int profile_email_confirm_view = 2131493134;
			
			public const int profile_gpay_web_view = 2131493135;
			
			public const int profile_manage_cards_view = 2131493136;
			
			public const int profile_referral_program_view = 2131493137;
			
			public const int profile_replace_card_view = 2131493138;
			
			public const int profile_set_new_card_view = 2131493139;
			
			public const int profile_status_details_view = 2131493140;
			
			public const int profile_status_rules_view = 2131493141;
			
			public const int profile_view = 2131493142;
			
			public const int purchase_history_view = 2131493143;
			
			public const int questionary_checkbox_editable_item = 2131493150;
			
			public const int questionary_checkbox_item = 2131493151;
			
			public const int question_bool_item_template = 2131493144;
			
			public const int question_date_item_template = 2131493145;
			
			public const int question_header_item_template = 2131493146;
			
			public const int question_selected_item_template = 2131493148;
			
			public const int question_select_item_template = 2131493147;
			
			public const int question_string_item_template = 2131493149;
			
			public const int radio_button_editable_view = 2131493152;
			
			public const int reset_password_code_confirm_and_set_new_password_view = 2131493153;
			
			public const int reset_password_fragment_host_activity = 2131493154;
			
			public const int reset_password_search_account_view = 2131493155;
			
			public const int selected_products_view = 2131493159;
			
			public const int select_dialog_item_material = 2131493156;
			
			public const int select_dialog_multichoice_material = 2131493157;
			
			public const int select_dialog_singlechoice_material = 2131493158;
			
			public const int settings_view = 2131493160;
			
			public const int signin_confirm_code_view = 2131493161;
			
			public const int signin_view = 2131493162;
			
			public const int signup_assign_card_view = 2131493163;
			
			public const int signup_confirm_code_view = 2131493164;
			
			public const int signup_new_password_view = 2131493165;
			
			public const int signup_offer_view = 2131493166;
			
			public const int signup_type_card_view = 2131493167;
			
			public const int signup_view = 2131493168;
			
			public const int social_view = 2131493169;
			
			public const int splash_activity = 2131493170;
			
			public const int support_service_chat_view = 2131493171;
			
			public const int support_service_intro_view = 2131493172;
			
			public const int support_simple_spinner_dropdown_item = 2131493173;
			
			public const int test_action_chip = 2131493174;
			
			public const int test_chip_zero_corner_radius = 2131493175;
			
			public const int test_design_checkbox = 2131493176;
			
			public const int test_design_radiobutton = 2131493177;
			
			public const int test_reflow_chipgroup = 2131493178;
			
			public const int test_toolbar = 2131493179;
			
			public const int test_toolbar_custom_background = 2131493180;
			
			public const int test_toolbar_elevation = 2131493181;
			
			public const int test_toolbar_surface = 2131493182;
			
			public const int text_view_without_line_height = 2131493187;
			
			public const int text_view_with_line_height_from_appearance = 2131493183;
			
			public const int text_view_with_line_height_from_layout = 2131493184;
			
			public const int text_view_with_line_height_from_style = 2131493185;
			
			public const int text_view_with_theme_line_height = 2131493186;
			
			public const int update_version_view = 2131493188;
			
			public const int zxingscanneractivitylayout = 2131493189;
			
			public const int zxingscannerfragmentlayout = 2131493190;
			
			public const int _control_good_detail_item = 2131492864;
			
			public const int _control_offers_user_card = 2131492866;
			
			public const int _control_offers_user_card_bar_and_qr_code = 2131492867;
			
			public const int _control_offer_authorization = 2131492865;
			
			public const int _control_personal_offer_detail_item = 2131492868;
			
			public const int _control_reset_password_confirm_item = 2131492869;
			
			public const int _include_bar_qr_code_layout = 2131492870;
			
			public const int _include_card_button_layout = 2131492871;
			
			public const int _include_set_new_card_layout = 2131492872;
			
			public const int _merge_intro_tabs = 2131492873;
			
			public const int _merge_merchants_v2_merchants = 2131492874;
			
			public const int _merge_offers_tab_layout = 2131492878;
			
			public const int _merge_offer_recycler_item_main_text = 2131492875;
			
			public const int _merge_offer_reward_two_line = 2131492876;
			
			public const int _merge_offer_reward_two_line_image = 2131492877;
			
			public const int _merge_profile_card_qr_bar_code = 2131492879;
			
			public const int _merge_purchase_history_cheque_items = 2131492880;
			
			public const int _merge_purchase_history_filter = 2131492881;
			
			public const int _merge_purchase_history_filter_bonuses = 2131492882;
			
			public const int _merge_purchase_history_filter_percents_accruals = 2131492883;
			
			public const int _merge_purchase_history_item = 2131492884;
			
			public const int _template_basket_details_item = 2131492885;
			
			public const int _template_basket_item_preview = 2131492886;
			
			public const int _template_basket_recycler_item = 2131492887;
			
			public const int _template_coupon_item = 2131492888;
			
			public const int _template_lang_view_item = 2131492889;
			
			public const int _template_log_item = 2131492890;
			
			public const int _template_merchants_list_header_item = 2131492891;
			
			public const int _template_merchants_list_recycler_item = 2131492892;
			
			public const int _template_my_coupon_item = 2131492893;
			
			public const int _template_notification_item = 2131492894;
			
			public const int _template_offers_details_brand = 2131492900;
			
			public const int _template_offer_details_instruction_item = 2131492896;
			
			public const int _template_offer_detail_item = 2131492895;
			
			public const int _template_offer_recycler_item = 2131492897;
			
			public const int _template_offer_recycler_item_reward = 2131492898;
			
			public const int _template_offer_recycler_item_reward_image = 2131492899;
			
			public const int _template_personal_goods_recycler_item = 2131492901;
			
			public const int _template_profile_card_bonus_expire_header_table_item = 2131492902;
			
			public const int _template_profile_card_bonus_expire_table_item = 2131492903;
			
			public const int _template_profile_card_bonus_history_header_table_item = 2131492904;
			
			public const int _template_profile_card_bonus_history_table_item = 2131492905;
			
			public const int _template_profile_card_bonus_item = 2131492906;
			
			public const int _template_profile_card_currency_item = 2131492907;
			
			public const int _template_profile_card_item = 2131492908;
			
			public const int _template_profile_card_status_item = 2131492909;
			
			public const int _template_profile_contact_social_item = 2131492910;
			
			public const int _template_profile_password_demand_item = 2131492911;
			
			public const int _template_profile_reset_password_demand_item = 2131492912;
			
			public const int _template_purchase_history_cheque_items_item = 2131492913;
			
			public const int _template_purchase_history_item = 2131492914;
			
			public const int _template_purchase_history_percents_accruals_item = 2131492915;
			
			public const int _template_search_view = 2131492916;
			
			public const int _template_sign_up_reset_password_demand_item = 2131492917;
			
			public const int _template_social_grid_item = 2131492918;
			
			public const int _template_status_item = 2131492919;
			
			public const int _template_support_service_chat_message_from_me_item = 2131492920;
			
			public const int _template_support_service_chat_message_to_me_item = 2131492921;
			
			public const int _template_toolbar = 2131492922;
			
			public const int _toolbar_offers_with_cards = 2131492923;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7F0D0006
			public const int merchants_menu = 2131558406;
			
			// aapt resource value: 0x7f0d0001
			public const int baskets_menu = 2131558401;
			
			// aapt resource value: 0x7f0d0000
			public const int basket_item_more_menu = 2131558400;
			
			// aapt resource value: 0x7f0d0002
			public const int menu_offers = 2131558402;
			
			// aapt resource value: 0x7f0d0003
			public const int profile_cards_menu = 2131558403;
			
			// aapt resource value: 0x7f0d0004
			public const int profile_status_menu = 2131558404;
			
			// aapt resource value: 0x7f0d0005
			public const int signup_confirm_code_menu = 2131558405;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Mipmap {
			
			// aapt resource value: 0x7f0e0000
			public const int ic_launcher = 2131623936;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f100000
			public const int amu_ballon_gx_prefix = 2131755008;
			
			// aapt resource value: 0x7f100001
			public const int amu_basic_folder = 2131755009;
			
			// aapt resource value: 0x7f100002
			public const int amu_basic_placemark = 2131755010;
			
			// aapt resource value: 0x7f100003
			public const int amu_cdata = 2131755011;
			
			// aapt resource value: 0x7f100004
			public const int amu_default_balloon = 2131755012;
			
			// aapt resource value: 0x7f100005
			public const int amu_document_nest = 2131755013;
			
			// aapt resource value: 0x7f100006
			public const int amu_draw_order_ground_overlay = 2131755014;
			
			// aapt resource value: 0x7f100007
			public const int amu_extended_data = 2131755015;
			
			// aapt resource value: 0x7f100008
			public const int amu_ground_overlay = 2131755016;
			
			// aapt resource value: 0x7f100009
			public const int amu_ground_overlay_color = 2131755017;
			
			// aapt resource value: 0x7f10000a
			public const int amu_inline_style = 2131755018;
			
			// aapt resource value: 0x7f10000b
			public const int amu_multigeometry_placemarks = 2131755019;
			
			// aapt resource value: 0x7f10000c
			public const int amu_multiple_placemarks = 2131755020;
			
			// aapt resource value: 0x7f10000d
			public const int amu_nested_folders = 2131755021;
			
			// aapt resource value: 0x7f10000e
			public const int amu_nested_multigeometry = 2131755022;
			
			// aapt resource value: 0x7f10000f
			public const int amu_poly_style_boolean_alpha = 2131755023;
			
			// aapt resource value: 0x7f100010
			public const int amu_poly_style_boolean_numeric = 2131755024;
			
			// aapt resource value: 0x7f100011
			public const int amu_unknwown_folder = 2131755025;
			
			// aapt resource value: 0x7f100012
			public const int amu_unsupported = 2131755026;
			
			// aapt resource value: 0x7f100013
			public const int amu_visibility_ground_overlay = 2131755027;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class Plurals {
			
			// aapt resource value: 0x7f0f0000
			public const int mtrl_badge_content_description = 2131689472;

			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Plurals() {
			}
		}
	}
}
#pragma warning restore 1591
