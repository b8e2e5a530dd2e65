#pragma warning disable 1591
[assembly: global::Android.Runtime.ResourceDesignerAttribute("Obdedor.Droid.Resource", IsApplication=true)]

namespace Obdedor.Droid {
	
	
	/// <summary>
	///  Application-defined resource wrapper.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		// The drawables the code loads; the two icons keep the ids the notification code gives literally.
		public partial class Drawable {
			
			public const int Button_Barchart = 2131165184;
			
			public const int EntryUnderline = 2131165185;
			
			public const int ic_large_icon = 2131165719;
			
			public const int ic_small_icon = 2131165724;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		// The layer of Button_Barchart that a button colours.
		public partial class Id {
			
			public const int bgshapePressed = 2131230720;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			public const int abc_action_bar_title_item = 2131427328;
			
			public const int abc_action_bar_up_container = 2131427329;
			
			public const int abc_action_menu_item_layout = 2131427330;
			
			public const int abc_action_menu_layout = 2131427331;
			
			public const int abc_action_mode_bar = 2131427332;
			
			public const int abc_action_mode_close_item_material = 2131427333;
			
			public const int abc_activity_chooser_view = 2131427334;
			
			public const int abc_activity_chooser_view_list_item = 2131427335;
			
			public const int abc_alert_dialog_button_bar_material = 2131427336;
			
			public const int abc_alert_dialog_material = 2131427337;
			
			public const int abc_alert_dialog_title_material = 2131427338;
			
			public const int abc_cascading_menu_item_layout = 2131427339;
			
			public const int abc_dialog_title_material = 2131427340;
			
			public const int abc_expanded_menu_layout = 2131427341;
			
			public const int abc_list_menu_item_checkbox = 2131427342;
			
			public const int abc_list_menu_item_icon = 2131427343;
			
			public const int abc_list_menu_item_layout = 2131427344;
			
			public const int abc_list_menu_item_radio = 2131427345;
			
			public const int abc_popup_menu_header_item_layout = 2131427346;
			
			public const int abc_popup_menu_item_layout = 2131427347;
			
			public const int abc_screen_content_include = 2131427348;
			
			public const int abc_screen_simple = 2131427349;
			
			public const int abc_screen_simple_overlay_action_mode = 2131427350;
			
			public const int abc_screen_toolbar = 2131427351;
			
			public const int abc_search_dropdown_item_icons_2line = 2131427352;
			
			public const int abc_search_view = 2131427353;
			
			public const int abc_select_dialog_material = 2131427354;
			
			public const int abc_tooltip = 2131427355;
			
			public const int BottomTabLayout = 2131427356;
			
			public const int browser_actions_context_menu_page = 2131427357;
			
			public const int browser_actions_context_menu_row = 2131427358;
			
			public const int design_bottom_navigation_item = 2131427359;
			
			public const int design_bottom_sheet_dialog = 2131427360;
			
			public const int design_layout_snackbar = 2131427361;
			
			public const int design_layout_snackbar_include = 2131427362;
			
			public const int design_layout_tab_icon = 2131427363;
			
			public const int design_layout_tab_text = 2131427364;
			
			public const int design_menu_item_action_area = 2131427365;
			
			public const int design_navigation_item = 2131427366;
			
			public const int design_navigation_item_header = 2131427367;
			
			public const int design_navigation_item_separator = 2131427368;
			
			public const int design_navigation_item_subheader = 2131427369;
			
			public const int design_navigation_menu = 2131427370;
			
			public const int design_navigation_menu_item = 2131427371;
			
			public const int design_text_input_password_icon = 2131427372;
			
			public const int FlyoutContent = 2131427373;
			
			public const int ib_bug_activity_bug_reporting = 2131427374;
			
			public const int ib_bug_attachments_action_bar = 2131427375;
			
			public const int ib_bug_fragment_annotation = 2131427376;
			
			public const int ib_bug_item_edittext = 2131427377;
			
			public const int ib_bug_lyt_attachment_image = 2131427378;
			
			public const int ib_bug_lyt_attachment_video = 2131427379;
			
			public const int ib_bug_lyt_dialog_toolbar = 2131427380;
			
			public const int ib_bug_lyt_extra_field = 2131427381;
			
			public const int ib_bug_lyt_extra_fields = 2131427382;
			
			public const int ib_bug_lyt_feedback = 2131427383;
			
			public const int ib_bug_lyt_thanks = 2131427384;
			
			public const int ib_bug_vertical_separator = 2131427385;
			
			public const int ib_core_lyt_dialog_fragment = 2131427386;
			
			public const int ib_core_lyt_onboarding_activity = 2131427387;
			
			public const int ib_core_lyt_onboarding_pager_fragment = 2131427388;
			
			public const int ib_dialog_list_item = 2131427389;
			
			public const int ib_fr_add_comment_fragment = 2131427390;
			
			public const int ib_fr_completed_features_layout = 2131427391;

			public const int ib_fr_feature_request_details_header = 2131427392;

			public const int ib_fr_feature_request_item = 2131427393;

			public const int ib_fr_features_details_fragment = 2131427394;
			
			public const int ib_fr_features_list_empty_layout = 2131427395;
			
			public const int ib_fr_features_list_error_layout = 2131427396;
			
			public const int ib_fr_features_list_fragment = 2131427397;
			
			public const int ib_fr_features_main_fragment = 2131427398;
			
			public const int ib_fr_features_request_list = 2131427399;
			
			public const int ib_fr_insta_toast_include = 2131427400;
			
			public const int ib_fr_insta_toast_layout = 2131427401;
			
			public const int ib_fr_item_admin_comment = 2131427402;
			
			public const int ib_fr_item_comment = 2131427403;
			
			public const int ib_fr_item_status_change = 2131427404;
			
			public const int ib_fr_layout_comment_count = 2131427405;
			
			public const int ib_fr_layout_no_comments = 2131427406;
			
			public const int ib_fr_new_feature_fragment = 2131427407;
			
			public const int ib_fr_powered_by_dravavex_layout = 2131427408;
			
			public const int ib_fr_progress_dialog_layout = 2131427409;
			
			public const int ib_fr_pull_to_refresh_footer_view = 2131427410;
			
			public const int ib_fr_pull_to_refresh_header_view = 2131427411;
			
			public const int ib_fr_sort_bar_layout = 2131427412;
			
			public const int ib_fr_thanks_dialog = 2131427413;
			
			public const int ib_fr_toolbar_action_icon_view = 2131427414;
			
			public const int ib_fr_toolbar_action_text_view = 2131427415;
			
			public const int ib_fr_toolbar_action_vote_button = 2131427416;
			
			public const int ib_fr_toolbar_fragment = 2131427417;
			
			public const int ib_fr_toolbar_layout = 2131427418;
			
			public const int ib_fr_toolbar_search_layout = 2131427419;
			
			public const int ib_fr_view_separator = 2131427420;
			
			public const int ib_lyt_activity_dialog = 2131427421;
			
			public const int dravavex_activity = 2131427422;
			
			public const int dravavex_alert_dialog = 2131427423;
			
			public const int dravavex_annotation_view = 2131427424;
			
			public const int dravavex_conversation_list_item = 2131427425;
			
			public const int dravavex_dialog_mcq_survey = 2131427426;
			
			public const int dravavex_dialog_nps_survey = 2131427427;
			
			public const int dravavex_dialog_survey = 2131427428;
			
			public const int dravavex_dialog_text_survey = 2131427429;
			
			public const int dravavex_fragment_annotation = 2131427430;
			
			public const int dravavex_fragment_attachments_bottom_sheet = 2131427431;
			
			public const int dravavex_fragment_chat = 2131427432;
			
			public const int dravavex_fragment_chats = 2131427433;
			
			public const int dravavex_fragment_image_attachment_viewer = 2131427434;
			
			public const int dravavex_fragment_toolbar = 2131427435;
			
			public const int dravavex_lyt_annotation = 2131427436;
			
			public const int dravavex_lyt_disclaimer = 2131427437;
			
			public const int dravavex_lyt_disclaimer_details = 2131427438;
			
			public const int dravavex_lyt_extra_field = 2131427439;
			
			public const int dravavex_lyt_item_disclaimer = 2131427440;
			
			public const int dravavex_lyt_notification = 2131427441;
			
			public const int dravavex_lyt_pbi = 2131427442;
			
			public const int dravavex_lyt_record_audio = 2131427443;
			
			public const int dravavex_lyt_toolbar = 2131427444;
			
			public const int dravavex_lyt_video_view = 2131427445;
			
			public const int dravavex_message_list_item = 2131427446;
			
			public const int dravavex_message_list_item_img = 2131427447;
			
			public const int dravavex_message_list_item_img_me = 2131427448;
			
			public const int dravavex_message_list_item_me = 2131427449;
			
			public const int dravavex_message_list_item_video = 2131427450;
			
			public const int dravavex_message_list_item_video_me = 2131427451;
			
			public const int dravavex_message_list_item_voice = 2131427452;
			
			public const int dravavex_message_list_item_voice_me = 2131427453;
			
			public const int dravavex_star_rating_question = 2131427454;
			
			public const int dravavex_survey_activity = 2131427455;
			
			public const int dravavex_survey_fragment_thanks_dialog = 2131427456;
			
			public const int dravavex_survey_fragment_welcome_dialog = 2131427457;
			
			public const int dravavex_survey_mcq_item = 2131427458;
			
			public const int dravavex_toolbar_activity = 2131427459;
			
			public const int item_close_survey_button = 2131427460;
			
			public const int layout_shadow = 2131427461;
			
			public const int mr_cast_dialog = 2131427462;
			
			public const int mr_cast_group_item = 2131427463;
			
			public const int mr_cast_group_volume_item = 2131427464;
			
			public const int mr_cast_media_metadata = 2131427465;
			
			public const int mr_cast_route_item = 2131427466;
			
			public const int mr_chooser_dialog = 2131427467;
			
			public const int mr_chooser_list_item = 2131427468;
			
			public const int mr_controller_material_dialog_b = 2131427469;
			
			public const int mr_controller_volume_item = 2131427470;
			
			public const int mr_dialog_header_item = 2131427471;
			
			public const int mr_picker_dialog = 2131427472;
			
			public const int mr_picker_route_item = 2131427473;
			
			public const int mr_playback_control = 2131427474;
			
			public const int mr_volume_control = 2131427475;
			
			public const int mtrl_layout_snackbar = 2131427476;
			
			public const int mtrl_layout_snackbar_include = 2131427477;
			
			public const int notification_action = 2131427478;
			
			public const int notification_action_tombstone = 2131427479;
			
			public const int notification_media_action = 2131427480;
			
			public const int notification_media_cancel_action = 2131427481;
			
			public const int notification_template_big_media = 2131427482;
			
			public const int notification_template_big_media_custom = 2131427483;
			
			public const int notification_template_big_media_narrow = 2131427484;
			
			public const int notification_template_big_media_narrow_custom = 2131427485;
			
			public const int notification_template_custom_big = 2131427486;
			
			public const int notification_template_icon_group = 2131427487;
			
			public const int notification_template_lines_media = 2131427488;
			
			public const int notification_template_media = 2131427489;
			
			public const int notification_template_media_custom = 2131427490;
			
			public const int notification_template_part_chronometer = 2131427491;
			
			public const int notification_template_part_time = 2131427492;
			
			public const int nps_fragment = 2131427493;
			
			public const int RootLayout = 2131427494;
			
			public const int select_dialog_item_material = 2131427495;
			
			public const int select_dialog_multichoice_material = 2131427496;
			
			public const int select_dialog_singlechoice_material = 2131427497;
			
			public const int ShellContent = 2131427498;
			
			public const int support_simple_spinner_dropdown_item = 2131427499;
			
			public const int survey_question_textview = 2131427500;
			
			public const int survey_rate_us_fragment = 2131427501;
			
			public const int Tabbar = 2131427502;
			
			public const int Toolbar = 2131427503;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			public const int ib_fr_sorting_actions_pop_up = 2131492864;
			
			public const int dravavex_bug_annoataion = 2131492865;
			
			public const int dravavex_bug_reporting = 2131492866;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class Mipmap {
			
			public const int ic_foreground = 2131558400;
			
			public const int ic_launcher = 2131558401;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public partial class Raw {
			
			public const int ib_core_sound_new_message = 2131689472;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public partial class Plurals {
			
			public const int dravavex_feature_rq_str_days_ago = 2131623936;
			
			public const int dravavex_feature_rq_str_hours_ago = 2131623937;
			
			public const int dravavex_feature_rq_str_minutes_ago = 2131623938;
			
			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals() {
			}
		}
		
		public partial class String {
			
			public const int abc_action_bar_home_description = 2131755008;
			
			public const int abc_action_bar_up_description = 2131755009;
			
			public const int abc_action_menu_overflow_description = 2131755010;
			
			public const int abc_action_mode_done = 2131755011;
			
			public const int abc_activity_chooser_view_see_all = 2131755012;
			
			public const int abc_activitychooserview_choose_application = 2131755013;
			
			public const int abc_capital_off = 2131755014;
			
			public const int abc_capital_on = 2131755015;
			
			public const int abc_font_family_body_1_material = 2131755016;
			
			public const int abc_font_family_body_2_material = 2131755017;
			
			public const int abc_font_family_button_material = 2131755018;
			
			public const int abc_font_family_caption_material = 2131755019;
			
			public const int abc_font_family_display_1_material = 2131755020;
			
			public const int abc_font_family_display_2_material = 2131755021;
			
			public const int abc_font_family_display_3_material = 2131755022;
			
			public const int abc_font_family_display_4_material = 2131755023;
			
			public const int abc_font_family_headline_material = 2131755024;
			
			public const int abc_font_family_menu_material = 2131755025;
			
			public const int abc_font_family_subhead_material = 2131755026;
			
			public const int abc_font_family_title_material = 2131755027;
			
			public const int abc_menu_alt_shortcut_label = 2131755028;
			
			public const int abc_menu_ctrl_shortcut_label = 2131755029;
			
			public const int abc_menu_delete_shortcut_label = 2131755030;
			
			public const int abc_menu_enter_shortcut_label = 2131755031;
			
			public const int abc_menu_function_shortcut_label = 2131755032;
			
			public const int abc_menu_meta_shortcut_label = 2131755033;
			
			public const int abc_menu_shift_shortcut_label = 2131755034;
			
			public const int abc_menu_space_shortcut_label = 2131755035;
			
			public const int abc_menu_sym_shortcut_label = 2131755036;
			
			public const int abc_prepend_shortcut_label = 2131755037;
			
			public const int abc_search_hint = 2131755038;
			
			public const int abc_searchview_description_clear = 2131755039;
			
			public const int abc_searchview_description_query = 2131755040;
			
			public const int abc_searchview_description_search = 2131755041;
			
			public const int abc_searchview_description_submit = 2131755042;
			
			public const int abc_searchview_description_voice = 2131755043;
			
			public const int abc_shareactionprovider_share_with = 2131755044;
			
			public const int abc_shareactionprovider_share_with_application = 2131755045;
			
			public const int abc_toolbar_collapse_description = 2131755046;
			
			public const int add_feature = 2131755047;
			
			public const int appbar_scrolling_view_behavior = 2131755048;
			
			public const int bottom_sheet_behavior = 2131755049;
			
			public const int character_counter_content_description = 2131755050;
			
			public const int character_counter_pattern = 2131755051;
			
			public const int close = 2131755052;
			
			public const int common_google_play_services_enable_button = 2131755053;
			
			public const int common_google_play_services_enable_text = 2131755054;
			
			public const int common_google_play_services_enable_title = 2131755055;
			
			public const int common_google_play_services_install_button = 2131755056;
			
			public const int common_google_play_services_install_text = 2131755057;
			
			public const int common_google_play_services_install_title = 2131755058;
			
			public const int common_google_play_services_notification_ticker = 2131755059;
			
			public const int common_google_play_services_unknown_issue = 2131755060;
			
			public const int common_google_play_services_unsupported_text = 2131755061;
			
			public const int common_google_play_services_update_button = 2131755062;
			
			public const int common_google_play_services_update_text = 2131755063;
			
			public const int common_google_play_services_update_title = 2131755064;
			
			public const int common_google_play_services_updating_text = 2131755065;
			
			public const int common_google_play_services_wear_update_text = 2131755066;
			
			public const int common_open_on_phone = 2131755067;
			
			public const int common_signin_button_text = 2131755068;
			
			public const int common_signin_button_text_long = 2131755069;
			
			public const int fab_transformation_scrim_behavior = 2131755070;
			
			public const int fab_transformation_sheet_behavior = 2131755071;
			
			public const int feature_request_close_dialog_message = 2131755072;
			
			public const int feature_request_comments = 2131755073;
			
			public const int feature_request_comments_count = 2131755074;
			
			public const int feature_request_go_back = 2131755075;
			
			public const int feature_request_leave_comment = 2131755076;
			
			public const int feature_request_owner = 2131755077;
			
			public const int feature_request_owner_anonymous = 2131755078;
			
			public const int feature_request_owner_anonymous_word = 2131755079;
			
			public const int feature_request_status_changed_to = 2131755080;
			
			public const int feature_request_str_add_comment_comment_empty = 2131755081;
			
			public const int feature_request_str_add_comment_disclaimer = 2131755082;
			
			public const int feature_request_str_add_comment_error = 2131755083;
			
			public const int feature_request_str_add_comment_valid_email = 2131755084;
			
			public const int feature_request_str_add_feature_error = 2131755085;
			
			public const int feature_request_str_adding_your_comment = 2131755086;
			
			public const int feature_request_str_just_now = 2131755087;
			
			public const int feature_request_str_less = 2131755088;
			
			public const int feature_request_str_more = 2131755089;
			
			public const int feature_request_str_post_comment = 2131755090;
			
			public const int feature_request_str_thanks = 2131755091;
			
			public const int feature_request_str_thanks_msg = 2131755092;
			
			public const int feature_request_votes_count = 2131755093;

			public const int feature_requests_details = 2131755094;

			public const int feature_requests_error_state_sub_title = 2131755095;
			
			public const int feature_requests_error_state_title = 2131755096;
			
			public const int feature_requests_new_adding_your_suggestion = 2131755097;
			
			public const int feature_requests_new_appbar_title = 2131755098;
			
			public const int feature_requests_new_bottom_hint = 2131755099;
			
			public const int feature_requests_new_description = 2131755100;
			
			public const int feature_requests_new_email = 2131755101;
			
			public const int feature_requests_new_err_msg_email = 2131755102;
			
			public const int feature_requests_new_err_msg_required = 2131755103;
			
			public const int feature_requests_new_name = 2131755104;
			
			public const int feature_requests_new_positive_button = 2131755105;
			
			public const int feature_requests_new_title = 2131755106;
			
			public const int feature_requests_new_toast_message = 2131755107;
			
			public const int features_rq_main_fragment_tab1 = 2131755108;
			
			public const int features_rq_main_fragment_tab2 = 2131755109;
			
			public const int font_fontFamily_medium = 2131755110;
			
			public const int gcm_fallback_notification_channel_label = 2131755111;
			
			public const int hide_bottom_view_on_scroll_behavior = 2131755112;
			
			public const int ib_feature_rq_status_completed = 2131755113;
			
			public const int ib_feature_rq_status_inprogress = 2131755114;
			
			public const int ib_feature_rq_status_maybe_later = 2131755115;
			
			public const int ib_feature_rq_status_open = 2131755116;
			
			public const int ib_feature_rq_status_planned = 2131755117;
			
			public const int ib_feature_rq_str_add_your_idea = 2131755118;
			
			public const int ib_feature_rq_str_completed_features = 2131755119;
			
			public const int ib_feature_rq_str_load_more_fail_txt = 2131755120;
			
			public const int ib_feature_rq_str_load_more_loading_txt = 2131755121;
			
			public const int ib_feature_rq_str_no_ideas_are_added_yet = 2131755122;
			
			public const int ib_feature_rq_str_no_results = 2131755123;
			
			public const int ib_feature_rq_str_pull_to_refresh = 2131755124;
			
			public const int ib_feature_rq_str_release_to_refresh = 2131755125;
			
			public const int ib_feature_rq_str_search = 2131755126;
			
			public const int ib_feature_rq_str_votes = 2131755127;
			
			public const int ib_str_beta_done = 2131755128;
			
			public const int ib_str_beta_welcome_finishing_step_content = 2131755129;
			
			public const int ib_str_beta_welcome_finishing_step_title = 2131755130;
			
			public const int ib_str_beta_welcome_how_to_report_step_content_floating = 2131755131;
			
			public const int ib_str_beta_welcome_how_to_report_step_content_screenshot = 2131755132;
			
			public const int ib_str_beta_welcome_how_to_report_step_content_shake = 2131755133;
			
			public const int ib_str_beta_welcome_how_to_report_step_content_swipe = 2131755134;
			
			public const int ib_str_beta_welcome_how_to_report_step_title = 2131755135;
			
			public const int ib_str_beta_welcome_step_content = 2131755136;
			
			public const int ib_str_beta_welcome_step_title = 2131755137;
			
			public const int ib_str_live_welcome_message_title = 2131755138;
			
			public const int ib_str_report_data = 2131755139;
			
			public const int dravavex_alert_dialog_no = 2131755140;
			
			public const int dravavex_alert_dialog_yes = 2131755141;
			
			public const int dravavex_audio_recorder_permission_denied = 2131755142;
			
			public const int dravavex_err_invalid_comment = 2131755143;
			
			public const int dravavex_err_invalid_email = 2131755144;
			
			public const int dravavex_err_invalid_extra_field = 2131755145;
			
			public const int dravavex_external_storage_permission_denied = 2131755146;
			
			public const int dravavex_str_action_submit = 2131755147;
			
			public const int dravavex_str_actual_results = 2131755148;
			
			public const int dravavex_str_add_attachment = 2131755149;
			
			public const int dravavex_str_add_photo = 2131755150;
			
			public const int dravavex_str_alert_message_max_attachments = 2131755151;
			
			public const int dravavex_str_alert_title_max_attachments = 2131755152;
			
			public const int dravavex_str_annotate = 2131755153;
			
			public const int dravavex_str_ask_a_question = 2131755154;
			
			public const int dravavex_str_audio = 2131755155;
			
			public const int dravavex_str_bug_comment_hint = 2131755156;
			
			public const int dravavex_str_bug_header = 2131755157;
			
			public const int dravavex_str_bugreport_dismiss_cancel = 2131755158;
			
			public const int dravavex_str_bugreport_dismiss_discard = 2131755159;
			
			public const int dravavex_str_bugreport_dismiss_warning_message = 2131755160;
			
			public const int dravavex_str_bugreport_dismiss_warning_title = 2131755161;
			
			public const int dravavex_str_bugreport_file_size_limit_warning_message = 2131755162;
			
			public const int dravavex_str_bugreport_file_size_limit_warning_title = 2131755163;
			
			public const int dravavex_str_cancel = 2131755164;
			
			public const int dravavex_str_capturing_screenshot_error = 2131755165;
			
			public const int dravavex_str_conversations = 2131755166;
			
			public const int dravavex_str_dialog_message_preparing = 2131755167;
			
			public const int dravavex_str_dismiss = 2131755168;
			
			public const int dravavex_str_email_hint = 2131755169;
			
			public const int dravavex_str_empty = 2131755170;
			
			public const int dravavex_str_error_survey_without_answer = 2131755171;
			
			public const int dravavex_str_expected_results = 2131755172;
			
			public const int dravavex_str_features_request_header = 2131755173;
			
			public const int dravavex_str_features_request_ptr_loading_list_text = 2131755174;
			
			public const int dravavex_str_feedback_comment_hint = 2131755175;
			
			public const int dravavex_str_feedback_header = 2131755176;
			
			public const int dravavex_str_hint_enter_your_answer = 2131755177;
			
			public const int dravavex_str_hold_to_record = 2131755178;
			
			public const int dravavex_str_image = 2131755179;
			
			public const int dravavex_str_image_loading_error = 2131755180;
			
			public const int dravavex_str_invocation_dialog_title = 2131755181;
			
			public const int dravavex_str_messages = 2131755182;
			
			public const int dravavex_str_next = 2131755183;
			
			public const int dravavex_str_notification_title = 2131755184;
			
			public const int dravavex_str_notifications_body = 2131755185;
			
			public const int dravavex_str_ok = 2131755186;
			
			public const int dravavex_str_pick_media_chooser_title = 2131755187;
			
			public const int dravavex_str_pick_media_from_gallery = 2131755188;
			
			public const int dravavex_str_please_wait = 2131755189;
			
			public const int dravavex_str_plus = 2131755190;
			
			public const int dravavex_str_powered_by_dravavex = 2131755191;
			
			public const int dravavex_str_record_video = 2131755192;
			
			public const int dravavex_str_release_stop_record = 2131755193;
			
			public const int dravavex_str_reply = 2131755194;
			
			public const int dravavex_str_request_feature = 2131755195;
			
			public const int dravavex_str_send = 2131755196;
			
			public const int dravavex_str_sending_message_hint = 2131755197;
			
			public const int dravavex_str_shake_hint = 2131755198;
			
			public const int dravavex_str_steps_to_reproduce = 2131755199;
			
			public const int dravavex_str_success_note = 2131755200;
			
			public const int dravavex_str_survey_next = 2131755201;
			
			public const int dravavex_str_swipe_hint = 2131755202;
			
			public const int dravavex_str_take_screenshot = 2131755203;
			
			public const int dravavex_str_talk_to_us = 2131755204;
			
			public const int dravavex_str_thank_you = 2131755205;
			
			public const int dravavex_str_video = 2131755206;
			
			public const int dravavex_str_video_encoder_busy = 2131755207;
			
			public const int dravavex_str_video_encoding_error = 2131755208;
			
			public const int dravavex_str_video_length_limit_warning_message = 2131755209;
			
			public const int dravavex_str_video_length_limit_warning_title = 2131755210;
			
			public const int dravavex_str_video_player = 2131755211;
			
			public const int dravavex_str_video_recording_hint = 2131755212;
			
			public const int dravavex_survey_thanks_subtitle = 2131755213;
			
			public const int dravavex_survey_thanks_title = 2131755214;
			
			public const int dravavex_survey_welcome_button = 2131755215;
			
			public const int dravavex_survey_welcome_feedback = 2131755216;
			
			public const int dravavex_survey_welcome_feedback_msg = 2131755217;
			
			public const int library_name = 2131755218;
			
			public const int mr_button_content_description = 2131755219;
			
			public const int mr_cast_button_connected = 2131755220;
			
			public const int mr_cast_button_connecting = 2131755221;
			
			public const int mr_cast_button_disconnected = 2131755222;
			
			public const int mr_cast_dialog_title_view_placeholder = 2131755223;
			
			public const int mr_chooser_searching = 2131755224;
			
			public const int mr_chooser_title = 2131755225;
			
			public const int mr_controller_album_art = 2131755226;
			
			public const int mr_controller_casting_screen = 2131755227;
			
			public const int mr_controller_close_description = 2131755228;
			
			public const int mr_controller_collapse_group = 2131755229;
			
			public const int mr_controller_disconnect = 2131755230;
			
			public const int mr_controller_expand_group = 2131755231;
			
			public const int mr_controller_no_info_available = 2131755232;
			
			public const int mr_controller_no_media_selected = 2131755233;
			
			public const int mr_controller_pause = 2131755234;
			
			public const int mr_controller_play = 2131755235;
			
			public const int mr_controller_stop = 2131755236;
			
			public const int mr_controller_stop_casting = 2131755237;
			
			public const int mr_controller_volume_slider = 2131755238;
			
			public const int mr_dialog_device_header = 2131755239;
			
			public const int mr_dialog_route_header = 2131755240;
			
			public const int mr_system_route_name = 2131755241;
			
			public const int mr_user_route_category_name = 2131755242;
			
			public const int mtrl_chip_close_icon_content_description = 2131755243;
			
			public const int overflow_tab_title = 2131755244;
			
			public const int password_toggle_content_description = 2131755245;
			
			public const int path_password_eye = 2131755246;
			
			public const int path_password_eye_mask_strike_through = 2131755247;
			
			public const int path_password_eye_mask_visible = 2131755248;
			
			public const int path_password_strike_through = 2131755249;
			
			public const int search_menu_title = 2131755250;
			
			public const int sort_by_recently_updated = 2131755251;
			
			public const int sort_by_top_rated = 2131755252;
			
			public const int status_bar_notification_info_overflow = 2131755253;
			
			public const int surveys_nps_btn_rate_us = 2131755254;
			
			public const int surveys_nps_less_likely = 2131755255;
			
			public const int surveys_nps_rate_us_message = 2131755256;
			
			public const int surveys_nps_very_likely = 2131755257;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Styleable {
			
			// The attribute arrays the static constructor fills, one for each styleable.
			public static int[] ActionBar;
			public static int[] ActionBarLayout;
			public static int[] ActionMenuItemView;
			public static int[] ActionMenuView;
			public static int[] ActionMode;
			public static int[] ActivityChooserView;
			public static int[] AlertDialog;
			public static int[] AnimatedStateListDrawableCompat;
			public static int[] AnimatedStateListDrawableItem;
			public static int[] AnimatedStateListDrawableTransition;
			public static int[] AppBarLayout;
			public static int[] AppBarLayoutStates;
			public static int[] AppBarLayout_Layout;
			public static int[] AppCompatImageView;
			public static int[] AppCompatSeekBar;
			public static int[] AppCompatTextHelper;
			public static int[] AppCompatTextView;
			public static int[] AppCompatTheme;
			public static int[] BottomAppBar;
			public static int[] BottomNavigationView;
			public static int[] BottomSheetBehavior_Layout;
			public static int[] ButtonBarLayout;
			public static int[] CardView;
			public static int[] Chip;
			public static int[] ChipGroup;
			public static int[] CircleImageView;
			public static int[] CirclePageIndicator;
			public static int[] CollapsingToolbarLayout;
			public static int[] CollapsingToolbarLayout_Layout;
			public static int[] ColorPickerPopUpView;
			public static int[] ColorStateListItem;
			public static int[] CompoundButton;
			public static int[] CoordinatorLayout;
			public static int[] CoordinatorLayout_Layout;
			public static int[] CorneredImageView;
			public static int[] DesignTheme;
			public static int[] DrawerArrowToggle;
			public static int[] FloatingActionButton;
			public static int[] FloatingActionButton_Behavior_Layout;
			public static int[] FlowLayout;
			public static int[] FontFamily;
			public static int[] FontFamilyFont;
			public static int[] ForegroundLinearLayout;
			public static int[] GradientColor;
			public static int[] GradientColorItem;
			public static int[] IBDot;
			public static int[] IBDotIndicator;
			public static int[] IbFrRippleView;
			public static int[] IconView;
			public static int[] ItemsViewRendererTheme;
			public static int[] LinearLayoutCompat;
			public static int[] LinearLayoutCompat_Layout;
			public static int[] ListPopupWindow;
			public static int[] LoadingImageView;
			public static int[] MaterialButton;
			public static int[] MaterialCardView;
			public static int[] MaterialComponentsTheme;
			public static int[] MediaRouteButton;
			public static int[] MenuGroup;
			public static int[] MenuItem;
			public static int[] MenuView;
			public static int[] NavigationView;
			public static int[] NpsView;
			public static int[] PopupWindow;
			public static int[] PopupWindowBackgroundState;
			public static int[] RecycleListView;
			public static int[] RecyclerView;
			public static int[] ScrimInsetsFrameLayout;
			public static int[] ScrollingViewBehavior_Layout;
			public static int[] ScrollViewRendererTheme;
			public static int[] SearchView;
			public static int[] SignInButton;
			public static int[] Snackbar;
			public static int[] SnackbarLayout;
			public static int[] Spinner;
			public static int[] StateListDrawable;
			public static int[] StateListDrawableItem;
			public static int[] SwitchCompat;
			public static int[] TabItem;
			public static int[] TabLayout;
			public static int[] TextAppearance;
			public static int[] TextInputLayout;
			public static int[] ThemeEnforcement;
			public static int[] Toolbar;
			public static int[] View;
			public static int[] ViewBackgroundHelper;
			public static int[] ViewPagerIndicator;
			public static int[] ViewStubCompat;

			static Styleable() {
				ActionBar = new int[] { 2130903092, 2130903093, 2130903094, 2130903194, 2130903195, 2130903196, 2130903197, 2130903198, 2130903199, 2130903213, 2130903218, 2130903219, 2130903230, 2130903273, 2130903278, 2130903283, 2130903284, 2130903336, 2130903348, 2130903397, 2130903432, 2130903457, 2130903480, 2130903484, 2130903485, 2130903533, 2130903536, 2130903613, 2130903623 };
				ActionBarLayout = new int[] { 16842931 };
				ActionMenuItemView = new int[] { 16843071 };
				ActionMenuView = new int[] { -1 };
				ActionMode = new int[] { 2130903092, 2130903093, 2130903173, 2130903273, 2130903536, 2130903623 };
				ActivityChooserView = new int[] { 2130903235, 2130903349 };
				AlertDialog = new int[] { 16842994, 2130903127, 2130903128, 2130903423, 2130903424, 2130903454, 2130903509, 2130903510 };
				AnimatedStateListDrawableCompat = new int[] { 16843036, 16843156, 16843157, 16843158, 16843532, 16843533 };
				AnimatedStateListDrawableItem = new int[] { 16842960, 16843161 };
				AnimatedStateListDrawableTransition = new int[] { 16843161, 16843849, 16843850, 16843851 };
				AppBarLayout = new int[] { 16842964, 16843919, 16844096, 2130903230, 2130903236, 2130903418 };
				AppBarLayoutStates = new int[] { 2130903523, 2130903524, 2130903525, 2130903526 };
				AppBarLayout_Layout = new int[] { 2130903416, 2130903417 };
				AppCompatImageView = new int[] { 16843033, 2130903520, 2130903611, 2130903612 };
				AppCompatSeekBar = new int[] { 16843074, 2130903608, 2130903609, 2130903610 };
				AppCompatTextHelper = new int[] { 16842804, 16843117, 16843118, 16843119, 16843120, 16843666, 16843667 };
				AppCompatTextView = new int[] { 16842804, 2130903087, 2130903088, 2130903089, 2130903090, 2130903091, 2130903256, 2130903259, 2130903405, 2130903419, 2130903576 };
				AppCompatTheme = new int[] { 16842839, 16842926, 2130903040, 2130903041, 2130903042, 2130903043, 2130903044, 2130903045, 2130903046, 2130903047, 2130903048, 2130903049, 2130903050, 2130903051, 2130903052, 2130903054, 2130903055, 2130903056, 2130903057, 2130903058, 2130903059, 2130903060, 2130903061, 2130903062, 2130903063, 2130903064, 2130903065, 2130903066, 2130903067, 2130903068, 2130903069, 2130903070, 2130903073, 2130903075, 2130903076, 2130903077, 2130903078, 2130903086, 2130903105, 2130903121, 2130903122, 2130903123, 2130903124, 2130903125, 2130903130, 2130903131, 2130903141, 2130903146, 2130903180, 2130903181, 2130903182, 2130903183, 2130903184, 2130903185, 2130903186, 2130903187, 2130903188, 2130903191, 2130903206, 2130903215, 2130903216, 2130903217, 2130903220, 2130903222, 2130903225, 2130903226, 2130903227, 2130903228, 2130903229, 2130903283, 2130903347, 2130903421, 2130903422, 2130903425, 2130903426, 2130903427, 2130903428, 2130903429, 2130903430, 2130903431, 2130903471, 2130903472, 2130903473, 2130903479, 2130903481, 2130903488, 2130903489, 2130903490, 2130903491, 2130903501, 2130903502, 2130903503, 2130903504, 2130903517, 2130903518, 2130903548, 2130903587, 2130903588, 2130903589, 2130903590, 2130903592, 2130903593, 2130903594, 2130903595, 2130903598, 2130903599, 2130903625, 2130903626, 2130903627, 2130903628, 2130903635, 2130903647, 2130903648, 2130903649, 2130903650, 2130903651, 2130903652, 2130903653, 2130903654, 2130903655, 2130903656 };
				BottomAppBar = new int[] { 2130903095, 2130903245, 2130903246, 2130903247, 2130903248, 2130903279 };
				BottomNavigationView = new int[] { 2130903230, 2130903391, 2130903393, 2130903395, 2130903396, 2130903400, 2130903401, 2130903402, 2130903404, 2130903453 };
				BottomSheetBehavior_Layout = new int[] { 2130903099, 2130903100, 2130903102, 2130903103 };
				ButtonBarLayout = new int[] { 2130903079 };
				CardView = new int[] { 16843071, 16843072, 2130903134, 2130903135, 2130903136, 2130903137, 2130903138, 2130903139, 2130903200, 2130903201, 2130903202, 2130903203, 2130903204 };
				Chip = new int[] { 16842804, 16842923, 16843039, 16843087, 16843237, 2130903143, 2130903144, 2130903145, 2130903147, 2130903148, 2130903149, 2130903151, 2130903152, 2130903153, 2130903154, 2130903155, 2130903156, 2130903161, 2130903162, 2130903163, 2130903166, 2130903167, 2130903168, 2130903169, 2130903170, 2130903171, 2130903172, 2130903277, 2130903337, 2130903341, 2130903493, 2130903507, 2130903600, 2130903602 };
				ChipGroup = new int[] { 2130903142, 2130903157, 2130903158, 2130903159, 2130903511, 2130903512 };
				CircleImageView = new int[] { 2130903332, 2130903333, 2130903334, 2130903335 };
				CirclePageIndicator = new int[] { 2130903638, 2130903640, 2130903641, 2130903642, 2130903643, 2130903644, 2130903645, 2130903646 };
				CollapsingToolbarLayout = new int[] { 2130903176, 2130903177, 2130903205, 2130903237, 2130903238, 2130903239, 2130903240, 2130903241, 2130903242, 2130903243, 2130903495, 2130903497, 2130903528, 2130903613, 2130903614, 2130903624 };
				CollapsingToolbarLayout_Layout = new int[] { 2130903411, 2130903412 };
				ColorPickerPopUpView = new int[] { 2130903636 };
				ColorStateListItem = new int[] { 16843173, 16843551, 2130903080 };
				CompoundButton = new int[] { 16843015, 2130903132, 2130903133 };
				CoordinatorLayout = new int[] { 2130903403, 2130903527 };
				CoordinatorLayout_Layout = new int[] { 16842931, 2130903408, 2130903409, 2130903410, 2130903413, 2130903414, 2130903415 };
				CorneredImageView = new int[] { 2130903303, 2130903304 };
				DesignTheme = new int[] { 2130903108, 2130903109 };
				DrawerArrowToggle = new int[] { 2130903082, 2130903083, 2130903097, 2130903179, 2130903223, 2130903270, 2130903516, 2130903604 };
				FloatingActionButton = new int[] { 2130903095, 2130903096, 2130903104, 2130903230, 2130903249, 2130903250, 2130903277, 2130903285, 2130903357, 2130903358, 2130903359, 2130903360, 2130903361, 2130903362, 2130903363, 2130903438, 2130903483, 2130903493, 2130903507, 2130903634 };
				FloatingActionButton_Behavior_Layout = new int[] { 2130903098 };
				FlowLayout = new int[] { 2130903398, 2130903420 };
				FontFamily = new int[] { 2130903260, 2130903261, 2130903262, 2130903263, 2130903264, 2130903265 };
				FontFamilyFont = new int[] { 16844082, 16844083, 16844095, 16844143, 16844144, 2130903258, 2130903266, 2130903267, 2130903268, 2130903633 };
				ForegroundLinearLayout = new int[] { 16843017, 16843264, 2130903269 };
				GradientColor = new int[] { 16843165, 16843166, 16843169, 16843170, 16843171, 16843172, 16843265, 16843275, 16844048, 16844049, 16844050, 16844051 };
				GradientColorItem = new int[] { 16843173, 16844052 };
				IBDot = new int[] { 2130903286, 2130903287, 2130903289, 2130903290, 2130903291, 2130903297 };
				IBDotIndicator = new int[] { 2130903288, 2130903292, 2130903293, 2130903294, 2130903295, 2130903296, 2130903298, 2130903299 };
				IbFrRippleView = new int[] { 2130903319, 2130903320, 2130903321, 2130903322, 2130903323, 2130903324, 2130903325, 2130903326, 2130903327, 2130903328 };
				IconView = new int[] { 16842901, 16842904, 16842965, 2130903367 };
				ItemsViewRendererTheme = new int[] { 2130903178 };
				LinearLayoutCompat = new int[] { 16842927, 16842948, 16843046, 16843047, 16843048, 2130903219, 2130903221, 2130903439, 2130903506 };
				LinearLayoutCompat_Layout = new int[] { 16842931, 16842996, 16842997, 16843137 };
				ListPopupWindow = new int[] { 16843436, 16843437 };
				LoadingImageView = new int[] { 2130903165, 2130903345, 2130903346 };
				MaterialButton = new int[] { 16843191, 16843192, 16843193, 16843194, 2130903095, 2130903096, 2130903208, 2130903336, 2130903338, 2130903339, 2130903340, 2130903342, 2130903343, 2130903493, 2130903529, 2130903530 };
				MaterialCardView = new int[] { 2130903529, 2130903530 };
				MaterialComponentsTheme = new int[] { 2130903108, 2130903109, 2130903150, 2130903160, 2130903164, 2130903180, 2130903181, 2130903187, 2130903188, 2130903190, 2130903229, 2130903257, 2130903434, 2130903435, 2130903458, 2130903496, 2130903513, 2130903572, 2130903577, 2130903578, 2130903579, 2130903580, 2130903581, 2130903582, 2130903583, 2130903584, 2130903585, 2130903586, 2130903591, 2130903596, 2130903597, 2130903601 };
				MediaRouteButton = new int[] { 16843071, 16843072, 2130903244, 2130903442 };
				MenuGroup = new int[] { 16842766, 16842960, 16843156, 16843230, 16843231, 16843232 };
				MenuItem = new int[] { 16842754, 16842766, 16842960, 16843014, 16843156, 16843230, 16843231, 16843233, 16843234, 16843235, 16843236, 16843237, 16843375, 2130903053, 2130903071, 2130903072, 2130903081, 2130903193, 2130903342, 2130903343, 2130903465, 2130903505, 2130903629 };
				MenuView = new int[] { 16842926, 16843052, 16843053, 16843054, 16843055, 16843056, 16843057, 2130903482, 2130903531 };
				NavigationView = new int[] { 16842964, 16842973, 16843039, 2130903230, 2130903272, 2130903391, 2130903392, 2130903394, 2130903396, 2130903399, 2130903402, 2130903453 };
				NpsView = new int[] { 2130903459, 2130903460, 2130903461, 2130903462, 2130903463, 2130903464 };
				PopupWindow = new int[] { 16843126, 16843465, 2130903466 };
				PopupWindowBackgroundState = new int[] { 2130903522 };
				RecycleListView = new int[] { 2130903467, 2130903470 };
				RecyclerView = new int[] { 16842948, 16842993, 2130903251, 2130903252, 2130903253, 2130903254, 2130903255, 2130903407, 2130903492, 2130903515, 2130903521 };
				ScrimInsetsFrameLayout = new int[] { 2130903350 };
				ScrollingViewBehavior_Layout = new int[] { 2130903101 };
				ScrollViewRendererTheme = new int[] { 2130903498 };
				SearchView = new int[] { 16842970, 16843039, 16843296, 16843364, 2130903166, 2130903192, 2130903214, 2130903271, 2130903344, 2130903406, 2130903486, 2130903487, 2130903499, 2130903500, 2130903532, 2130903537, 2130903637 };
				SignInButton = new int[] { 2130903129, 2130903189, 2130903494 };
				Snackbar = new int[] { 2130903513, 2130903514 };
				SnackbarLayout = new int[] { 16843039, 2130903230, 2130903436 };
				Spinner = new int[] { 16842930, 16843126, 16843131, 16843362, 2130903480 };
				StateListDrawable = new int[] { 16843036, 16843156, 16843157, 16843158, 16843532, 16843533 };
				StateListDrawableItem = new int[] { 16843161 };
				SwitchCompat = new int[] { 16843044, 16843045, 16843074, 2130903508, 2130903519, 2130903546, 2130903547, 2130903549, 2130903605, 2130903606, 2130903607, 2130903630, 2130903631, 2130903632 };
				TabItem = new int[] { 16842754, 16842994, 16843087 };
				TabLayout = new int[] { 2130903550, 2130903551, 2130903552, 2130903553, 2130903554, 2130903555, 2130903556, 2130903557, 2130903558, 2130903559, 2130903560, 2130903561, 2130903562, 2130903563, 2130903564, 2130903565, 2130903566, 2130903567, 2130903568, 2130903569, 2130903570, 2130903571, 2130903573, 2130903574, 2130903575 };
				TextAppearance = new int[] { 16842901, 16842902, 16842903, 16842904, 16842906, 16842907, 16843105, 16843106, 16843107, 16843108, 16843692, 2130903259, 2130903576 };
				TextInputLayout = new int[] { 16842906, 16843088, 2130903110, 2130903111, 2130903112, 2130903113, 2130903114, 2130903115, 2130903116, 2130903117, 2130903118, 2130903209, 2130903210, 2130903211, 2130903212, 2130903233, 2130903234, 2130903274, 2130903275, 2130903276, 2130903280, 2130903281, 2130903282, 2130903474, 2130903475, 2130903476, 2130903477, 2130903478 };
				ThemeEnforcement = new int[] { 16842804, 2130903231, 2130903232 };
				Toolbar = new int[] { 16842927, 16843072, 2130903126, 2130903174, 2130903175, 2130903194, 2130903195, 2130903196, 2130903197, 2130903198, 2130903199, 2130903432, 2130903433, 2130903437, 2130903455, 2130903456, 2130903480, 2130903533, 2130903534, 2130903535, 2130903613, 2130903615, 2130903616, 2130903617, 2130903618, 2130903619, 2130903620, 2130903621, 2130903622 };
				View = new int[] { 16842752, 16842970, 2130903468, 2130903469, 2130903603 };
				ViewBackgroundHelper = new int[] { 16842964, 2130903095, 2130903096 };
				ViewPagerIndicator = new int[] { 2130903639 };
				ViewStubCompat = new int[] { 16842960, 16842994, 16842995 };
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Styleable() {
			}
		}

		public class Xml {

			public const int file_paths = 2131951616;

			public const int xamarin_essentials_fileprovider_file_paths = 2131951617;

			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
