#pragma warning disable 1591

namespace Obdedor.Droid {
	
	
	/// <summary>
	///  Application-defined resource wrapper.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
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
	}
}
#pragma warning restore 1591
