#pragma warning disable 1591
// Generated from the app's resources by aapt; the names this part uses.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Caldavex.Core.Droid.Resource", IsApplication=false)]

namespace Caldavex.Core.Droid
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
			public static int abc_popup_enter = 2130837506;
			public static int abc_popup_exit = 2130837507;
		}

		public partial class Attribute
		{
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int belsazo_background_intro = 2130771980;
			public static int belsazo_color_accent = 2130771976;
			public static int belsazo_color_background = 2130771974;
			public static int belsazo_color_border_checked = 2130771977;
			public static int belsazo_color_border_unchecked = 2130771978;
			public static int belsazo_color_primary_dark = 2130771975;
			public static int belsazo_ic_cluster_pin = 2130771982;
			public static int belsazo_ic_merchants_pin = 2130771983;
			public static int belsazo_im_placeholder = 2130771981;
			public static int belsazo_indicator_color_progress_bar = 2130771979;
			public static int colorPrimary = 2130771968;
		}

		public partial class Dimension
		{
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int recycler_empty_view_bottom_height = 2131099648;
		}

		public partial class Drawable
		{
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int belsazo_background_empty_image = 2131165184;
		}

		public partial class Id
		{
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int base_fragment_host_frame_layout = 2131296295;
			public static int base_quesionary_current_question_text_view = 2131296732;
			public static int base_quesionary_recycler_view = 2131296729;
			public static int base_questionary_bottom_viewpager = 2131296731;
			public static int base_questionary_shadow_view = 2131296730;
			public static int base_questionary_view = 2131296733;
			public static int base_webview_view = 2131296305;
			public static int belsazo_toolbar = 2131296306;
			public static int bottom_ConstraintLayout = 2131296307;
			public static int captcha_web_view = 2131296308;
			public static int imageView = 2131296309;
			public static int intro_back_button = 2131296310;
			public static int intro_list_tabs = 2131296311;
			public static int intro_list_viewpager = 2131296312;
			public static int intro_next_button = 2131296313;
			public static int pop_up_host_layout = 2131296314;
			public static int question_checkbox_view = 2131296805;
			public static int question_editable_view = 2131296804;
			public static int question_edittext_view = 2131296806;
			public static int question_header_textView = 2131296803;
			public static int question_icon_view = 2131296801;
			public static int question_layout_view = 2131296807;
			public static int question_name_view = 2131296800;
			public static int question_textview_view = 2131296808;
			public static int social_webView = 2131296315;
			public static int switcher = 2131296743;
			public static int update_accept_button = 2131296316;
			public static int update_constraintLayout = 2131296317;
			public static int update_dismiss_button = 2131296318;
			public static int update_imageview = 2131296319;
			public static int update_reject_button = 2131296320;
			public static int update_text_textview = 2131296321;
			public static int update_title_textview = 2131296322;
			public static int value = 2131296802;
		}

		public partial class Layout
		{
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int _merge_intro_tabs = 2131492873;
			public static int barcode_overlay_view = 2131492958;
			public static int base_questionary_view = 2131492960;
			public static int base_web_view = 2131492961;
			public static int captcha_view = 2131492966;
			public static int cell_header_template = 2131492968;
			public static int cell_single_center_line_template = 2131492970;
			public static int cell_switch_image_multi_line_template = 2131492971;
			public static int cell_switch_image_single_line_template = 2131492972;
			public static int cell_switch_template = 2131492973;
			public static int cell_two_line_with_avatar_template = 2131492974;
			public static int intro_birthday_bonuses_view = 2131492997;
			public static int intro_bonuses_purchases_view = 2131492998;
			public static int intro_coupons_view = 2131492999;
			public static int intro_localization_view = 2131493000;
			public static int intro_personal_discounts_view = 2131493001;
			public static int intro_status_system_view = 2131493002;
			public static int intro_viewpager_view = 2131493003;
			public static int intro_virtual_card_view = 2131493004;
			public static int localization_view = 2131493191;
			public static int pop_up_fragment_host_activity = 2131493105;
			public static int question_bool_item_template = 2131493144;
			public static int question_date_item_template = 2131493145;
			public static int question_header_item_template = 2131493146;
			public static int question_select_item_template = 2131493147;
			public static int question_string_item_template = 2131493149;
			public static int questionary_checkbox_editable_item = 2131493150;
			public static int questionary_checkbox_item = 2131493151;
			public static int social_view = 2131493169;
			public static int splash_activity = 2131493170;
			public static int update_version_view = 2131493188;
		}

		public partial class Style
		{
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int BelsazoSlidingAnimation = 2131886082;
			public static int Belsazo_TextAppearance_Body_B1 = 2131886083;
			public static int Belsazo_Widget_ProgressBar_Indeterminate = 2131886084;
		}

		public partial class Styleable
		{
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			public static int[] AspectRatio = new int[] {2130771984, 2130771985, 2130771986};
			public static int AspectRatio_aspectRatio = 0;
			public static int AspectRatio_aspectRatioEnabled = 1;
			public static int AspectRatio_dominantMeasurement = 2;
			public static int[] MaskedEditText = new int[] {2130771987, 2130771988, 2130771989, 2130771990};
			public static int MaskedEditText_allowed_chars = 1;
			public static int MaskedEditText_char_representation = 3;
			public static int MaskedEditText_denied_chars = 2;
			public static int MaskedEditText_mask = 0;
			public static int[] SectionListView = new int[] {2130771991};
			public static int SectionListView_SectionItemTemplate = 0;
			public static int[] caldavex_ui_android_RecyclerEmptyMaxHeightView = new int[] {2130771992};
			public static int caldavex_ui_android_RecyclerEmptyMaxHeightView_maxHeightDp = 0;
		}
	}
}
