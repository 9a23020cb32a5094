#pragma warning disable 1591

namespace CalnoTec.Droid.Shared {
	
	
	/// <summary>Resource designer</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}
		
		public class Animation {
			
			// aapt resource value: 0x7f010000
			public static int slide_in_right = 2130771968;
			
			// aapt resource value: 0x7f010001
			public static int slide_out_left = 2130771969;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f020000
			public static int allowsSelection = 2130837504;
			
			// aapt resource value: 0x7f020001
			public static int alpha = 2130837505;
			
			// aapt resource value: 0x7f020002
			public static int animation = 2130837506;
			
			// aapt resource value: 0x7f020003
			public static int animationResource = 2130837507;
			
			// aapt resource value: 0x7f020004
			public static int binding = 2130837508;
			
			// aapt resource value: 0x7f020005
			public static int bindingContext = 2130837509;
			
			// aapt resource value: 0x7f020006
			public static int border_color = 2130837510;
			
			// aapt resource value: 0x7f020007
			public static int border_width = 2130837511;
			
			// aapt resource value: 0x7f020008
			public static int buttonSize = 2130837512;
			
			// aapt resource value: 0x7f020009
			public static int captureHorizontalScroll = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public static int childMatchParentHeight = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public static int childMatchParentWidth = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public static int circleCrop = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public static int colorScheme = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public static int containerWeight = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public static int coordinatorLayoutStyle = 2130837519;
			
			// aapt resource value: 0x7f020010
			public static int corner_radius = 2130837520;
			
			// aapt resource value: 0x7f020011
			public static int cropAlignment = 2130837521;
			
			// aapt resource value: 0x7f020012
			public static int dayFormat = 2130837522;
			
			// aapt resource value: 0x7f020013
			public static int deselectedIndicatorLayout = 2130837523;
			
			// aapt resource value: 0x7f020014
			public static int dimensionMatch = 2130837524;
			
			// aapt resource value: 0x7f020015
			public static int direction = 2130837525;
			
			// aapt resource value: 0x7f020016
			public static int fadeIn = 2130837526;
			
			// aapt resource value: 0x7f020017
			public static int failed = 2130837527;
			
			// aapt resource value: 0x7f020018
			public static int flowGravity = 2130837528;
			
			// aapt resource value: 0x7f020019
			public static int flowHorizontalSpacing = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public static int flowVerticalSpacing = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public static int font = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public static int fontProviderAuthority = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public static int fontProviderCerts = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public static int fontProviderFetchStrategy = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public static int fontProviderFetchTimeout = 2130837535;
			
			// aapt resource value: 0x7f020020
			public static int fontProviderPackage = 2130837536;
			
			// aapt resource value: 0x7f020021
			public static int fontProviderQuery = 2130837537;
			
			// aapt resource value: 0x7f020022
			public static int fontStyle = 2130837538;
			
			// aapt resource value: 0x7f020023
			public static int fontVariationSettings = 2130837539;
			
			// aapt resource value: 0x7f020024
			public static int fontWeight = 2130837540;
			
			// aapt resource value: 0x7f020025
			public static int footerLayout = 2130837541;
			
			// aapt resource value: 0x7f020026
			public static int forceHardwareAccelerationOff = 2130837542;
			
			// aapt resource value: 0x7f020027
			public static int hasBackgroundLoading = 2130837543;
			
			// aapt resource value: 0x7f020028
			public static int hasFooter = 2130837544;
			
			// aapt resource value: 0x7f020029
			public static int hasHeader = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public static int hasLoading = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public static int hasRefresh = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public static int hasSearchView = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public static int headerHeight = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public static int headerLayout = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public static int imageAspectRatio = 2130837551;
			
			// aapt resource value: 0x7f020030
			public static int imageAspectRatioAdjust = 2130837552;
			
			// aapt resource value: 0x7f020031
			public static int itemLayout = 2130837553;
			
			// aapt resource value: 0x7f020032
			public static int keylines = 2130837554;
			
			// aapt resource value: 0x7f020033
			public static int layout_anchor = 2130837555;
			
			// aapt resource value: 0x7f020034
			public static int layout_anchorGravity = 2130837556;
			
			// aapt resource value: 0x7f020035
			public static int layout_behavior = 2130837557;
			
			// aapt resource value: 0x7f020036
			public static int layout_dodgeInsetEdges = 2130837558;
			
			// aapt resource value: 0x7f020037
			public static int layout_insetEdge = 2130837559;
			
			// aapt resource value: 0x7f020038
			public static int layout_keyline = 2130837560;
			
			// aapt resource value: 0x7f020039
			public static int listCellLayout = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public static int loadingBackgroundColor = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public static int lockDimension = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public static int messageColor = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public static int messageSize = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public static int offscreenPageLimit = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public static int pageLayout = 2130837567;
			
			// aapt resource value: 0x7f020040
			public static int pageMargin = 2130837568;
			
			// aapt resource value: 0x7f020041
			public static int sc_alternateGridStripeColor = 2130837569;
			
			// aapt resource value: 0x7f020042
			public static int sc_annotationBackgroundColor = 2130837570;
			
			// aapt resource value: 0x7f020043
			public static int sc_annotationTextColor = 2130837571;
			
			// aapt resource value: 0x7f020044
			public static int sc_annotationTextSize = 2130837572;
			
			// aapt resource value: 0x7f020045
			public static int sc_axisLineColor = 2130837573;
			
			// aapt resource value: 0x7f020046
			public static int sc_axisTitleColor = 2130837574;
			
			// aapt resource value: 0x7f020047
			public static int sc_axisTitleTextSize = 2130837575;
			
			// aapt resource value: 0x7f020048
			public static int sc_bandSeriesAreaColor = 2130837576;
			
			// aapt resource value: 0x7f020049
			public static int sc_bandSeriesAreaInvertedColor = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public static int sc_bandSeriesHighColor = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public static int sc_bandSeriesLowColor = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public static int sc_barLineWidth = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public static int sc_chartBackgroundColor = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public static int sc_chartTitleColor = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public static int sc_columnLineWidth = 2130837583;
			
			// aapt resource value: 0x7f020050
			public static int sc_crosshairLineColor = 2130837584;
			
			// aapt resource value: 0x7f020051
			public static int sc_crosshairLineWidth = 2130837585;
			
			// aapt resource value: 0x7f020052
			public static int sc_crosshairPadding = 2130837586;
			
			// aapt resource value: 0x7f020053
			public static int sc_crosshairTooltipBackgroundColor = 2130837587;
			
			// aapt resource value: 0x7f020054
			public static int sc_crosshairTooltipBorderColor = 2130837588;
			
			// aapt resource value: 0x7f020055
			public static int sc_crosshairTooltipBorderWidth = 2130837589;
			
			// aapt resource value: 0x7f020056
			public static int sc_crosshairTooltipCornerRadius = 2130837590;
			
			// aapt resource value: 0x7f020057
			public static int sc_crosshairTooltipLabelBackgroundColor = 2130837591;
			
			// aapt resource value: 0x7f020058
			public static int sc_crosshairTooltipTextColor = 2130837592;
			
			// aapt resource value: 0x7f020059
			public static int sc_crosshairTooltipTextSize = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public static int sc_dashedGridLines = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public static int sc_defaultCrustColor = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public static int sc_defaultSelectedSeriesColor = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public static int sc_donutCrustThickness = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public static int sc_financialFallingColor = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public static int sc_financialRisingColor = 2130837599;
			
			// aapt resource value: 0x7f020060
			public static int sc_gridLineColor = 2130837600;
			
			// aapt resource value: 0x7f020061
			public static int sc_gridStripeColor = 2130837601;
			
			// aapt resource value: 0x7f020062
			public static int sc_legendBackgroundColor = 2130837602;
			
			// aapt resource value: 0x7f020063
			public static int sc_legendBorderColor = 2130837603;
			
			// aapt resource value: 0x7f020064
			public static int sc_legendTextColor = 2130837604;
			
			// aapt resource value: 0x7f020065
			public static int sc_lineWidth = 2130837605;
			
			// aapt resource value: 0x7f020066
			public static int sc_pieDonutFlavorColor1 = 2130837606;
			
			// aapt resource value: 0x7f020067
			public static int sc_pieDonutFlavorColor2 = 2130837607;
			
			// aapt resource value: 0x7f020068
			public static int sc_pieDonutFlavorColor3 = 2130837608;
			
			// aapt resource value: 0x7f020069
			public static int sc_pieDonutFlavorColor4 = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public static int sc_pieDonutFlavorColor5 = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public static int sc_pieDonutFlavorColor6 = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public static int sc_pieDonutLabelColor = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public static int sc_plotAreaColor = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public static int sc_seriesAreaColor1 = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public static int sc_seriesAreaColor2 = 2130837615;
			
			// aapt resource value: 0x7f020070
			public static int sc_seriesAreaColor3 = 2130837616;
			
			// aapt resource value: 0x7f020071
			public static int sc_seriesAreaColor4 = 2130837617;
			
			// aapt resource value: 0x7f020072
			public static int sc_seriesAreaColor5 = 2130837618;
			
			// aapt resource value: 0x7f020073
			public static int sc_seriesAreaColor6 = 2130837619;
			
			// aapt resource value: 0x7f020074
			public static int sc_seriesAreaGradientColor1 = 2130837620;
			
			// aapt resource value: 0x7f020075
			public static int sc_seriesAreaGradientColor2 = 2130837621;
			
			// aapt resource value: 0x7f020076
			public static int sc_seriesAreaGradientColor3 = 2130837622;
			
			// aapt resource value: 0x7f020077
			public static int sc_seriesAreaGradientColor4 = 2130837623;
			
			// aapt resource value: 0x7f020078
			public static int sc_seriesAreaGradientColor5 = 2130837624;
			
			// aapt resource value: 0x7f020079
			public static int sc_seriesAreaGradientColor6 = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public static int sc_seriesAreaGradientTransparentColor1 = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public static int sc_seriesAreaGradientTransparentColor2 = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public static int sc_seriesAreaGradientTransparentColor3 = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public static int sc_seriesAreaGradientTransparentColor4 = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public static int sc_seriesAreaGradientTransparentColor5 = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public static int sc_seriesAreaGradientTransparentColor6 = 2130837631;
			
			// aapt resource value: 0x7f020080
			public static int sc_seriesLineColor1 = 2130837632;
			
			// aapt resource value: 0x7f020081
			public static int sc_seriesLineColor2 = 2130837633;
			
			// aapt resource value: 0x7f020082
			public static int sc_seriesLineColor3 = 2130837634;
			
			// aapt resource value: 0x7f020083
			public static int sc_seriesLineColor4 = 2130837635;
			
			// aapt resource value: 0x7f020084
			public static int sc_seriesLineColor5 = 2130837636;
			
			// aapt resource value: 0x7f020085
			public static int sc_seriesLineColor6 = 2130837637;
			
			// aapt resource value: 0x7f020086
			public static int sc_showGridLines = 2130837638;
			
			// aapt resource value: 0x7f020087
			public static int sc_showGridStripes = 2130837639;
			
			// aapt resource value: 0x7f020088
			public static int sc_tickLabelColor = 2130837640;
			
			// aapt resource value: 0x7f020089
			public static int sc_tickLineColor = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public static int sc_titleMargin = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public static int sc_titlePadding = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public static int scaleType = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public static int scopeUris = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public static int searchViewLayout = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public static int sectionLayout = 2130837647;
			
			// aapt resource value: 0x7f020090
			public static int segmentHorizontalPadding = 2130837648;
			
			// aapt resource value: 0x7f020091
			public static int segmentMaxWidth = 2130837649;
			
			// aapt resource value: 0x7f020092
			public static int segmentMinWidth = 2130837650;
			
			// aapt resource value: 0x7f020093
			public static int segmentSelectedColor = 2130837651;
			
			// aapt resource value: 0x7f020094
			public static int segmentSelectedTextColor = 2130837652;
			
			// aapt resource value: 0x7f020095
			public static int segmentUnSelectedColor = 2130837653;
			
			// aapt resource value: 0x7f020096
			public static int segmentUnSelectedTextColor = 2130837654;
			
			// aapt resource value: 0x7f020097
			public static int segmentVerticalPadding = 2130837655;
			
			// aapt resource value: 0x7f020098
			public static int selectedColor = 2130837656;
			
			// aapt resource value: 0x7f020099
			public static int selectedIndicatorLayout = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public static int showSpinner = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public static int spacing = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public static int statusBarBackground = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public static int subtitle = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public static int title = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public static int ttcIndex = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public static int typeface = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public static int uri = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public static int videoQuality = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public static int videoUrl = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public static int viewLayout = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public static int viewModel = 2130837669;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Boolean {
			
			// aapt resource value: 0x7f030000
			public static int isTablet = 2130903040;
			
			// aapt resource value: 0x7f030001
			public static int sc_darkShowGridLines = 2130903041;
			
			// aapt resource value: 0x7f030002
			public static int sc_dashedGridLines = 2130903042;
			
			// aapt resource value: 0x7f030003
			public static int sc_defaultShowGridLines = 2130903043;
			
			// aapt resource value: 0x7f030004
			public static int sc_showGridStripes = 2130903044;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f040000
			public static int approved_holiday = 2130968576;
			
			// aapt resource value: 0x7f040001
			public static int background_colour = 2130968577;
			
			// aapt resource value: 0x7f040002
			public static int black = 2130968578;
			
			// aapt resource value: 0x7f040003
			public static int blue = 2130968579;
			
			// aapt resource value: 0x7f040004
			public static int browser_actions_bg_grey = 2130968580;
			
			// aapt resource value: 0x7f040005
			public static int browser_actions_divider_color = 2130968581;
			
			// aapt resource value: 0x7f040006
			public static int browser_actions_text_color = 2130968582;
			
			// aapt resource value: 0x7f040007
			public static int browser_actions_title_color = 2130968583;
			
			// aapt resource value: 0x7f040008
			public static int button_disabled = 2130968584;
			
			// aapt resource value: 0x7f040009
			public static int button_enabled = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public static int button_pressed = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public static int common_black = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public static int common_blue = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public static int common_darkgrey = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public static int common_google_signin_btn_text_dark = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public static int common_google_signin_btn_text_dark_default = 2130968591;
			
			// aapt resource value: 0x7f040010
			public static int common_google_signin_btn_text_dark_disabled = 2130968592;
			
			// aapt resource value: 0x7f040011
			public static int common_google_signin_btn_text_dark_focused = 2130968593;
			
			// aapt resource value: 0x7f040012
			public static int common_google_signin_btn_text_dark_pressed = 2130968594;
			
			// aapt resource value: 0x7f040013
			public static int common_google_signin_btn_text_light = 2130968595;
			
			// aapt resource value: 0x7f040014
			public static int common_google_signin_btn_text_light_default = 2130968596;
			
			// aapt resource value: 0x7f040015
			public static int common_google_signin_btn_text_light_disabled = 2130968597;
			
			// aapt resource value: 0x7f040016
			public static int common_google_signin_btn_text_light_focused = 2130968598;
			
			// aapt resource value: 0x7f040017
			public static int common_google_signin_btn_text_light_pressed = 2130968599;
			
			// aapt resource value: 0x7f040018
			public static int common_google_signin_btn_tint = 2130968600;
			
			// aapt resource value: 0x7f040019
			public static int common_green = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public static int common_grey = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public static int common_lightblue = 2130968603;
			
			// aapt resource value: 0x7f04001c
			public static int common_lightgrey = 2130968604;
			
			// aapt resource value: 0x7f04001d
			public static int common_orange = 2130968605;
			
			// aapt resource value: 0x7f04001e
			public static int common_red = 2130968606;
			
			// aapt resource value: 0x7f04001f
			public static int common_white = 2130968607;
			
			// aapt resource value: 0x7f040020
			public static int common_yellow = 2130968608;
			
			// aapt resource value: 0x7f040022
			public static int darker_gray = 2130968610;
			
			// aapt resource value: 0x7f040021
			public static int darkGrey = 2130968609;
			
			// aapt resource value: 0x7f040023
			public static int date_picker_disabled = 2130968611;
			
			// aapt resource value: 0x7f040024
			public static int date_picker_enabled = 2130968612;
			
			// aapt resource value: 0x7f040025
			public static int deleted_holiday = 2130968613;
			
			// aapt resource value: 0x7f040026
			public static int denied_holiday = 2130968614;
			
			// aapt resource value: 0x7f040027
			public static int green = 2130968615;
			
			// aapt resource value: 0x7f040028
			public static int lightBlue = 2130968616;
			
			// aapt resource value: 0x7f040029
			public static int lightGrey = 2130968617;
			
			// aapt resource value: 0x7f04002a
			public static int lightPink = 2130968618;
			
			// aapt resource value: 0x7f04002b
			public static int notification_action_color_filter = 2130968619;
			
			// aapt resource value: 0x7f04002c
			public static int notification_icon_bg_color = 2130968620;
			
			// aapt resource value: 0x7f04002d
			public static int notification_material_background_media_default_color = 2130968621;
			
			// aapt resource value: 0x7f04002e
			public static int notification_red = 2130968622;
			
			// aapt resource value: 0x7f04002f
			public static int pending_holiday = 2130968623;
			
			// aapt resource value: 0x7f040030
			public static int pending_me_holiday = 2130968624;
			
			// aapt resource value: 0x7f040031
			public static int pending_shiftswap = 2130968625;
			
			// aapt resource value: 0x7f040032
			public static int primary_text_default_material_dark = 2130968626;
			
			// aapt resource value: 0x7f040033
			public static int red = 2130968627;
			
			// aapt resource value: 0x7f040034
			public static int ripple_material_light = 2130968628;
			
			// aapt resource value: 0x7f040035
			public static int sc_annotationDarkBackgroundColor = 2130968629;
			
			// aapt resource value: 0x7f040036
			public static int sc_annotationDarkTextColor = 2130968630;
			
			// aapt resource value: 0x7f040037
			public static int sc_annotationDefaultBackgroundColor = 2130968631;
			
			// aapt resource value: 0x7f040038
			public static int sc_annotationDefaultTextColor = 2130968632;
			
			// aapt resource value: 0x7f040039
			public static int sc_axisDarkTitleColor = 2130968633;
			
			// aapt resource value: 0x7f04003a
			public static int sc_axisDefaultLineColor = 2130968634;
			
			// aapt resource value: 0x7f04003b
			public static int sc_axisDefaultTitleColor = 2130968635;
			
			// aapt resource value: 0x7f04003c
			public static int sc_blueDark = 2130968636;
			
			// aapt resource value: 0x7f04003d
			public static int sc_blueDarkFill = 2130968637;
			
			// aapt resource value: 0x7f04003e
			public static int sc_blueDarkFillAlpha = 2130968638;
			
			// aapt resource value: 0x7f04003f
			public static int sc_blueLightFill = 2130968639;
			
			// aapt resource value: 0x7f040040
			public static int sc_chartDarkBackgroundColor = 2130968640;
			
			// aapt resource value: 0x7f040041
			public static int sc_chartDarkTitleColor = 2130968641;
			
			// aapt resource value: 0x7f040042
			public static int sc_chartDefaultBackgroundColor = 2130968642;
			
			// aapt resource value: 0x7f040043
			public static int sc_chartDefaultTitleColor = 2130968643;
			
			// aapt resource value: 0x7f040044
			public static int sc_crosshairDarkLineColor = 2130968644;
			
			// aapt resource value: 0x7f040045
			public static int sc_crosshairDefaultLineColor = 2130968645;
			
			// aapt resource value: 0x7f040046
			public static int sc_crosshairTooltipDarkBackgroundColor = 2130968646;
			
			// aapt resource value: 0x7f040047
			public static int sc_crosshairTooltipDarkBorderColor = 2130968647;
			
			// aapt resource value: 0x7f040048
			public static int sc_crosshairTooltipDarkLabelBackgroundColor = 2130968648;
			
			// aapt resource value: 0x7f040049
			public static int sc_crosshairTooltipDarkTextColor = 2130968649;
			
			// aapt resource value: 0x7f04004a
			public static int sc_crosshairTooltipDefaultBackgroundColor = 2130968650;
			
			// aapt resource value: 0x7f04004b
			public static int sc_crosshairTooltipDefaultBorderColor = 2130968651;
			
			// aapt resource value: 0x7f04004c
			public static int sc_crosshairTooltipDefaultLabelBackgroundColor = 2130968652;
			
			// aapt resource value: 0x7f04004d
			public static int sc_crosshairTooltipDefaultTextColor = 2130968653;
			
			// aapt resource value: 0x7f04004e
			public static int sc_crustColor = 2130968654;
			
			// aapt resource value: 0x7f04004f
			public static int sc_darkAlternateGridStripeColor = 2130968655;
			
			// aapt resource value: 0x7f040050
			public static int sc_darkGridStripeColor = 2130968656;
			
			// aapt resource value: 0x7f040051
			public static int sc_defaultAlternateGridStripeColor = 2130968657;
			
			// aapt resource value: 0x7f040052
			public static int sc_defaultGridStripeColor = 2130968658;
			
			// aapt resource value: 0x7f040053
			public static int sc_defaultSelectedSeriesColor = 2130968659;
			
			// aapt resource value: 0x7f040054
			public static int sc_financialBlue = 2130968660;
			
			// aapt resource value: 0x7f040055
			public static int sc_financialBlueAlpha = 2130968661;
			
			// aapt resource value: 0x7f040056
			public static int sc_financialGreen = 2130968662;
			
			// aapt resource value: 0x7f040057
			public static int sc_financialRed = 2130968663;
			
			// aapt resource value: 0x7f040058
			public static int sc_greenDark = 2130968664;
			
			// aapt resource value: 0x7f040059
			public static int sc_greenDarkFill = 2130968665;
			
			// aapt resource value: 0x7f04005a
			public static int sc_greenDarkFillAlpha = 2130968666;
			
			// aapt resource value: 0x7f04005b
			public static int sc_greenLightFill = 2130968667;
			
			// aapt resource value: 0x7f04005c
			public static int sc_gridDarkLineColor = 2130968668;
			
			// aapt resource value: 0x7f04005d
			public static int sc_gridDefaultLineColor = 2130968669;
			
			// aapt resource value: 0x7f04005e
			public static int sc_legendDarkBackgroundColor = 2130968670;
			
			// aapt resource value: 0x7f04005f
			public static int sc_legendDarkBorderColor = 2130968671;
			
			// aapt resource value: 0x7f040060
			public static int sc_legendDarkTextColor = 2130968672;
			
			// aapt resource value: 0x7f040061
			public static int sc_legendDefaultBackgroundColor = 2130968673;
			
			// aapt resource value: 0x7f040062
			public static int sc_legendDefaultBorderColor = 2130968674;
			
			// aapt resource value: 0x7f040063
			public static int sc_legendDefaultTextColor = 2130968675;
			
			// aapt resource value: 0x7f040064
			public static int sc_orangeDark = 2130968676;
			
			// aapt resource value: 0x7f040065
			public static int sc_orangeDarkFill = 2130968677;
			
			// aapt resource value: 0x7f040066
			public static int sc_orangeDarkFillAlpha = 2130968678;
			
			// aapt resource value: 0x7f040067
			public static int sc_orangeLightFill = 2130968679;
			
			// aapt resource value: 0x7f040068
			public static int sc_pieDonutLabelDarkColor = 2130968680;
			
			// aapt resource value: 0x7f040069
			public static int sc_pieDonutLabelDefaultColor = 2130968681;
			
			// aapt resource value: 0x7f04006a
			public static int sc_pinkDark = 2130968682;
			
			// aapt resource value: 0x7f04006b
			public static int sc_pinkDarkFill = 2130968683;
			
			// aapt resource value: 0x7f04006c
			public static int sc_pinkDarkFillAlpha = 2130968684;
			
			// aapt resource value: 0x7f04006d
			public static int sc_pinkLightFill = 2130968685;
			
			// aapt resource value: 0x7f04006e
			public static int sc_plotDarkAreaBorderColor = 2130968686;
			
			// aapt resource value: 0x7f04006f
			public static int sc_plotDarkAreaColor = 2130968687;
			
			// aapt resource value: 0x7f040070
			public static int sc_plotDefaultAreaBorderColor = 2130968688;
			
			// aapt resource value: 0x7f040071
			public static int sc_plotDefaultAreaColor = 2130968689;
			
			// aapt resource value: 0x7f040072
			public static int sc_purpleDark = 2130968690;
			
			// aapt resource value: 0x7f040073
			public static int sc_purpleDarkFill = 2130968691;
			
			// aapt resource value: 0x7f040074
			public static int sc_purpleDarkFillAlpha = 2130968692;
			
			// aapt resource value: 0x7f040075
			public static int sc_purpleLightFill = 2130968693;
			
			// aapt resource value: 0x7f040076
			public static int sc_radialBlue = 2130968694;
			
			// aapt resource value: 0x7f040077
			public static int sc_radialGreen = 2130968695;
			
			// aapt resource value: 0x7f040078
			public static int sc_radialOrange = 2130968696;
			
			// aapt resource value: 0x7f040079
			public static int sc_radialPink = 2130968697;
			
			// aapt resource value: 0x7f04007a
			public static int sc_radialPurple = 2130968698;
			
			// aapt resource value: 0x7f04007b
			public static int sc_radialYellow = 2130968699;
			
			// aapt resource value: 0x7f04007c
			public static int sc_tickDarkLabelColor = 2130968700;
			
			// aapt resource value: 0x7f04007d
			public static int sc_tickDarkLineColor = 2130968701;
			
			// aapt resource value: 0x7f04007e
			public static int sc_tickDefaultLabelColor = 2130968702;
			
			// aapt resource value: 0x7f04007f
			public static int sc_tickDefaultLineColor = 2130968703;
			
			// aapt resource value: 0x7f040080
			public static int sc_yellowDark = 2130968704;
			
			// aapt resource value: 0x7f040081
			public static int sc_yellowDarkFill = 2130968705;
			
			// aapt resource value: 0x7f040082
			public static int sc_yellowDarkFillAlpha = 2130968706;
			
			// aapt resource value: 0x7f040083
			public static int sc_yellowLightFill = 2130968707;
			
			// aapt resource value: 0x7f040084
			public static int secondary_text_default_material_dark = 2130968708;
			
			// aapt resource value: 0x7f040085
			public static int secondary_text_default_material_light = 2130968709;
			
			// aapt resource value: 0x7f040086
			public static int shift_hours_text = 2130968710;
			
			// aapt resource value: 0x7f040087
			public static int shift_text = 2130968711;
			
			// aapt resource value: 0x7f040088
			public static int sign_out = 2130968712;
			
			// aapt resource value: 0x7f040089
			public static int table_blue_row = 2130968713;
			
			// aapt resource value: 0x7f04008a
			public static int table_blue_row_border = 2130968714;
			
			// aapt resource value: 0x7f04008b
			public static int textcolor_error_red = 2130968715;
			
			// aapt resource value: 0x7f04008c
			public static int wfm_blue_light = 2130968716;
			
			// aapt resource value: 0x7f04008d
			public static int white = 2130968717;
			
			// aapt resource value: 0x7f04008e
			public static int xam_blue = 2130968718;
			
			// aapt resource value: 0x7f04008f
			public static int xam_dark_blue = 2130968719;
			
			// aapt resource value: 0x7f040090
			public static int xam_gray = 2130968720;
			
			// aapt resource value: 0x7f040091
			public static int xam_green = 2130968721;
			
			// aapt resource value: 0x7f040092
			public static int xam_light_gray = 2130968722;
			
			// aapt resource value: 0x7f040093
			public static int xam_purple = 2130968723;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f050008
			public static int appupdate_button_margin = 2131034120;
			
			// aapt resource value: 0x7f050009
			public static int appupdate_textsize = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public static int barbutton_notification_icon_size = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public static int browser_actions_context_menu_max_width = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public static int browser_actions_context_menu_min_padding = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public static int compat_button_inset_horizontal_material = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public static int compat_button_inset_vertical_material = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public static int compat_button_padding_horizontal_material = 2131034127;
			
			// aapt resource value: 0x7f050010
			public static int compat_button_padding_vertical_material = 2131034128;
			
			// aapt resource value: 0x7f050011
			public static int compat_control_corner_material = 2131034129;
			
			// aapt resource value: 0x7f050012
			public static int compat_notification_large_icon_max_height = 2131034130;
			
			// aapt resource value: 0x7f050013
			public static int compat_notification_large_icon_max_width = 2131034131;
			
			// aapt resource value: 0x7f050000
			public static int Drawer_ChangeStore_TranslationX = 2131034112;
			
			// aapt resource value: 0x7f050014
			public static int drawer_notificationicon_size = 2131034132;
			
			// aapt resource value: 0x7f050015
			public static int margin_header_tiny = 2131034133;
			
			// aapt resource value: 0x7f050016
			public static int margin_medium = 2131034134;
			
			// aapt resource value: 0x7f050017
			public static int material_padding_medium = 2131034135;
			
			// aapt resource value: 0x7f050018
			public static int material_padding_small = 2131034136;
			
			// aapt resource value: 0x7f050019
			public static int medium_text_size = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public static int notification_action_icon_size = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public static int notification_action_text_size = 2131034139;
			
			// aapt resource value: 0x7f05001c
			public static int notification_big_circle_margin = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public static int notification_content_margin_start = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public static int notification_large_icon_height = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public static int notification_large_icon_width = 2131034143;
			
			// aapt resource value: 0x7f050020
			public static int notification_main_column_padding_top = 2131034144;
			
			// aapt resource value: 0x7f050021
			public static int notification_media_narrow_margin = 2131034145;
			
			// aapt resource value: 0x7f050022
			public static int notification_right_icon_size = 2131034146;
			
			// aapt resource value: 0x7f050023
			public static int notification_right_side_padding_top = 2131034147;
			
			// aapt resource value: 0x7f050024
			public static int notification_small_icon_background_padding = 2131034148;
			
			// aapt resource value: 0x7f050025
			public static int notification_small_icon_size_as_large = 2131034149;
			
			// aapt resource value: 0x7f050026
			public static int notification_subtext_size = 2131034150;
			
			// aapt resource value: 0x7f050027
			public static int notification_top_pad = 2131034151;
			
			// aapt resource value: 0x7f050028
			public static int notification_top_pad_large_text = 2131034152;
			
			// aapt resource value: 0x7f050001
			public static int Popup_Border_Width = 2131034113;
			
			// aapt resource value: 0x7f050002
			public static int Popup_Button_Height = 2131034114;
			
			// aapt resource value: 0x7f050003
			public static int Popup_Header_Height = 2131034115;
			
			// aapt resource value: 0x7f050029
			public static int reset_password_width = 2131034153;
			
			// aapt resource value: 0x7f050037
			public static int schedule_control_borderwidth = 2131034167;
			
			// aapt resource value: 0x7f050038
			public static int schedule_control_height = 2131034168;
			
			// aapt resource value: 0x7f050004
			public static int Schedule_GridDayCell_FontSize = 2131034116;
			
			// aapt resource value: 0x7f050005
			public static int Schedule_GridDayCell_TextHorizontalPadding = 2131034117;
			
			// aapt resource value: 0x7f050006
			public static int Schedule_GridDayCell_TextSpacePadding = 2131034118;
			
			// aapt resource value: 0x7f050007
			public static int Schedule_GridDayCell_TextVerticalPadding = 2131034119;
			
			// aapt resource value: 0x7f050039
			public static int schedule_grid_spacing = 2131034169;
			
			// aapt resource value: 0x7f05003a
			public static int schedule_search_view_cell_height = 2131034170;
			
			// aapt resource value: 0x7f05003b
			public static int schedule_week_event_height = 2131034171;
			
			// aapt resource value: 0x7f05002a
			public static int sc_axisTitleTextSize = 2131034154;
			
			// aapt resource value: 0x7f05002b
			public static int sc_defaultAnnotationTextSize = 2131034155;
			
			// aapt resource value: 0x7f05002c
			public static int sc_defaultBarLineWidth = 2131034156;
			
			// aapt resource value: 0x7f05002d
			public static int sc_defaultColumnLineWidth = 2131034157;
			
			// aapt resource value: 0x7f05002e
			public static int sc_defaultCrosshairLineWidth = 2131034158;
			
			// aapt resource value: 0x7f05002f
			public static int sc_defaultCrosshairPadding = 2131034159;
			
			// aapt resource value: 0x7f050030
			public static int sc_defaultCrosshairTooltipBorderWidth = 2131034160;
			
			// aapt resource value: 0x7f050031
			public static int sc_defaultCrosshairTooltipCornerRadius = 2131034161;
			
			// aapt resource value: 0x7f050032
			public static int sc_defaultCrosshairTooltipTextSize = 2131034162;
			
			// aapt resource value: 0x7f050033
			public static int sc_defaultDonutCrustThickness = 2131034163;
			
			// aapt resource value: 0x7f050034
			public static int sc_defaultLineWidth = 2131034164;
			
			// aapt resource value: 0x7f050035
			public static int sc_defaultTitleMargin = 2131034165;
			
			// aapt resource value: 0x7f050036
			public static int sc_defaultTitlePadding = 2131034166;
			
			// aapt resource value: 0x7f05003c
			public static int session_Password_Width = 2131034172;
			
			// aapt resource value: 0x7f05003d
			public static int shift_cell_height = 2131034173;
			
			// aapt resource value: 0x7f05003e
			public static int shift_swap_confirm_text_size = 2131034174;
			
			// aapt resource value: 0x7f05003f
			public static int small_text_size = 2131034175;
			
			// aapt resource value: 0x7f050040
			public static int subtitle_corner_radius = 2131034176;
			
			// aapt resource value: 0x7f050041
			public static int subtitle_outline_width = 2131034177;
			
			// aapt resource value: 0x7f050042
			public static int subtitle_shadow_offset = 2131034178;
			
			// aapt resource value: 0x7f050043
			public static int subtitle_shadow_radius = 2131034179;
			
			// aapt resource value: 0x7f050044
			public static int warning_container_width = 2131034180;
			
			// aapt resource value: 0x7f050045
			public static int web_view_button_size = 2131034181;
			
			// aapt resource value: 0x7f050046
			public static int weekly_overview_cell_padding = 2131034182;
			
			// aapt resource value: 0x7f050047
			public static int weekly_overview_cell_text_padding = 2131034183;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f060000
			public static int Arrow = 2131099648;
			
			// aapt resource value: 0x7f060001
			public static int AvailabilityRequestsWhite = 2131099649;
			
			// aapt resource value: 0x7f060002
			public static int bordered_button_states = 2131099650;
			
			// aapt resource value: 0x7f060003
			public static int Calendar = 2131099651;
			
			// aapt resource value: 0x7f060004
			public static int calendarbuttons_border = 2131099652;
			
			// aapt resource value: 0x7f060005
			public static int calendardate_border = 2131099653;
			
			// aapt resource value: 0x7f060006
			public static int CancelButton = 2131099654;
			
			// aapt resource value: 0x7f060007
			public static int CircleIndicator = 2131099655;
			
			// aapt resource value: 0x7f060008
			public static int common_full_open_on_phone = 2131099656;
			
			// aapt resource value: 0x7f060009
			public static int common_google_signin_btn_icon_dark = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public static int common_google_signin_btn_icon_dark_focused = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public static int common_google_signin_btn_icon_dark_normal = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public static int common_google_signin_btn_icon_dark_normal_background = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public static int common_google_signin_btn_icon_disabled = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public static int common_google_signin_btn_icon_light = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public static int common_google_signin_btn_icon_light_focused = 2131099663;
			
			// aapt resource value: 0x7f060010
			public static int common_google_signin_btn_icon_light_normal = 2131099664;
			
			// aapt resource value: 0x7f060011
			public static int common_google_signin_btn_icon_light_normal_background = 2131099665;
			
			// aapt resource value: 0x7f060012
			public static int common_google_signin_btn_text_dark = 2131099666;
			
			// aapt resource value: 0x7f060013
			public static int common_google_signin_btn_text_dark_focused = 2131099667;
			
			// aapt resource value: 0x7f060014
			public static int common_google_signin_btn_text_dark_normal = 2131099668;
			
			// aapt resource value: 0x7f060015
			public static int common_google_signin_btn_text_dark_normal_background = 2131099669;
			
			// aapt resource value: 0x7f060016
			public static int common_google_signin_btn_text_disabled = 2131099670;
			
			// aapt resource value: 0x7f060017
			public static int common_google_signin_btn_text_light = 2131099671;
			
			// aapt resource value: 0x7f060018
			public static int common_google_signin_btn_text_light_focused = 2131099672;
			
			// aapt resource value: 0x7f060019
			public static int common_google_signin_btn_text_light_normal = 2131099673;
			
			// aapt resource value: 0x7f06001a
			public static int common_google_signin_btn_text_light_normal_background = 2131099674;
			
			// aapt resource value: 0x7f06001b
			public static int consortium_icon_back = 2131099675;
			
			// aapt resource value: 0x7f06001c
			public static int consortium_icon_drawer = 2131099676;
			
			// aapt resource value: 0x7f06001d
			public static int consortium_icon_play = 2131099677;
			
			// aapt resource value: 0x7f06001e
			public static int consortium_icon_refresh = 2131099678;
			
			// aapt resource value: 0x7f06001f
			public static int consortium_progress_anim = 2131099679;
			
			// aapt resource value: 0x7f060020
			public static int consortium_timeline_arrow = 2131099680;
			
			// aapt resource value: 0x7f060021
			public static int consortium_timeline_cell = 2131099681;
			
			// aapt resource value: 0x7f060022
			public static int dark_scrollbar = 2131099682;
			
			// aapt resource value: 0x7f060023
			public static int Dialpad = 2131099683;
			
			// aapt resource value: 0x7f060024
			public static int drag_handle = 2131099684;
			
			// aapt resource value: 0x7f060025
			public static int drawer_shadow_dark = 2131099685;
			
			// aapt resource value: 0x7f060026
			public static int drawer_shadow_light = 2131099686;
			
			// aapt resource value: 0x7f060027
			public static int EditIcon = 2131099687;
			
			// aapt resource value: 0x7f060028
			public static int fade_in = 2131099688;
			
			// aapt resource value: 0x7f060029
			public static int fade_in_nodelay = 2131099689;
			
			// aapt resource value: 0x7f06002a
			public static int fade_out = 2131099690;
			
			// aapt resource value: 0x7f06002b
			public static int fade_out_nodelay = 2131099691;
			
			// aapt resource value: 0x7f06002c
			public static int fadein = 2131099692;
			
			// aapt resource value: 0x7f06002d
			public static int fadeout = 2131099693;
			
			// aapt resource value: 0x7f06002e
			public static int Fingerprint_Black = 2131099694;
			
			// aapt resource value: 0x7f06002f
			public static int FingerprintWhite = 2131099695;
			
			// aapt resource value: 0x7f060030
			public static int googleg_disabled_color_18 = 2131099696;
			
			// aapt resource value: 0x7f060031
			public static int googleg_standard_color_18 = 2131099697;
			
			// aapt resource value: 0x7f060032
			public static int HomeBarButton = 2131099698;
			
			// aapt resource value: 0x7f060033
			public static int ic_arrow_back = 2131099699;
			
			// aapt resource value: 0x7f060034
			public static int ic_availability_requests_white = 2131099700;
			
			// aapt resource value: 0x7f060035
			public static int ic_dialpad_black_24px = 2131099701;
			
			// aapt resource value: 0x7f060036
			public static int ic_fingerprint_black_24px = 2131099702;
			
			// aapt resource value: 0x7f060037
			public static int icon_search = 2131099703;
			
			// aapt resource value: 0x7f060038
			public static int ListSeparator = 2131099704;
			
			// aapt resource value: 0x7f060039
			public static int no_slide = 2131099705;
			
			// aapt resource value: 0x7f06003a
			public static int notification_action_background = 2131099706;
			
			// aapt resource value: 0x7f06003b
			public static int notification_bg = 2131099707;
			
			// aapt resource value: 0x7f06003c
			public static int notification_bg_low = 2131099708;
			
			// aapt resource value: 0x7f06003d
			public static int notification_bg_low_normal = 2131099709;
			
			// aapt resource value: 0x7f06003e
			public static int notification_bg_low_pressed = 2131099710;
			
			// aapt resource value: 0x7f06003f
			public static int notification_bg_normal = 2131099711;
			
			// aapt resource value: 0x7f060040
			public static int notification_bg_normal_pressed = 2131099712;
			
			// aapt resource value: 0x7f060041
			public static int notification_icon_background = 2131099713;
			
			// aapt resource value: 0x7f060042
			public static int notification_template_icon_bg = 2131099714;
			
			// aapt resource value: 0x7f060043
			public static int notification_template_icon_low_bg = 2131099715;
			
			// aapt resource value: 0x7f060044
			public static int notification_tile_bg = 2131099716;
			
			// aapt resource value: 0x7f060045
			public static int notify_panel_notification_icon_bg = 2131099717;
			
			// aapt resource value: 0x7f060046
			public static int OpenInNativeBrowersButton = 2131099718;
			
			// aapt resource value: 0x7f060047
			public static int PagerCircle = 2131099719;
			
			// aapt resource value: 0x7f060048
			public static int PagerCircleTransparent = 2131099720;
			
			// aapt resource value: 0x7f060049
			public static int PaintbrushIcon = 2131099721;
			
			// aapt resource value: 0x7f06004a
			public static int PlusButton = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public static int Reload = 2131099723;
			
			// aapt resource value: 0x7f06004c
			public static int RequestOffButton = 2131099724;
			
			// aapt resource value: 0x7f06004d
			public static int roundedRect = 2131099725;
			
			// aapt resource value: 0x7f06004e
			public static int Schedule_DayIcon = 2131099726;
			
			// aapt resource value: 0x7f06004f
			public static int Schedule_OtherStoreMarker = 2131099727;
			
			// aapt resource value: 0x7f060050
			public static int Settings = 2131099728;
			
			// aapt resource value: 0x7f060051
			public static int Signout = 2131099729;
			
			// aapt resource value: 0x7f060052
			public static int slide_down = 2131099730;
			
			// aapt resource value: 0x7f060053
			public static int slide_in = 2131099731;
			
			// aapt resource value: 0x7f060054
			public static int slide_in_up = 2131099732;
			
			// aapt resource value: 0x7f060055
			public static int slide_out = 2131099733;
			
			// aapt resource value: 0x7f060056
			public static int slide_out_up = 2131099734;
			
			// aapt resource value: 0x7f060057
			public static int SortArrow = 2131099735;
			
			// aapt resource value: 0x7f060058
			public static int spinner_00 = 2131099736;
			
			// aapt resource value: 0x7f060059
			public static int spinner_01 = 2131099737;
			
			// aapt resource value: 0x7f06005a
			public static int spinner_02 = 2131099738;
			
			// aapt resource value: 0x7f06005b
			public static int spinner_03 = 2131099739;
			
			// aapt resource value: 0x7f06005c
			public static int spinner_04 = 2131099740;
			
			// aapt resource value: 0x7f06005d
			public static int spinner_05 = 2131099741;
			
			// aapt resource value: 0x7f06005e
			public static int spinner_06 = 2131099742;
			
			// aapt resource value: 0x7f06005f
			public static int spinner_07 = 2131099743;
			
			// aapt resource value: 0x7f060060
			public static int spinner_08 = 2131099744;
			
			// aapt resource value: 0x7f060061
			public static int spinner_09 = 2131099745;
			
			// aapt resource value: 0x7f060062
			public static int spinner_10 = 2131099746;
			
			// aapt resource value: 0x7f060063
			public static int spinner_11 = 2131099747;
			
			// aapt resource value: 0x7f060064
			public static int Splash = 2131099748;
			
			// aapt resource value: 0x7f060065
			public static int StoreLocationPin = 2131099749;
			
			// aapt resource value: 0x7f060066
			public static int SubmitButtonSelector = 2131099750;
			
			// aapt resource value: 0x7f060067
			public static int SwapShiftInverted = 2131099751;
			
			// aapt resource value: 0x7f060068
			public static int TickSubmitButton = 2131099752;
			
			// aapt resource value: 0x7f060069
			public static int TickSubmitButtonDisabled = 2131099753;
			
			// aapt resource value: 0x7f06006a
			public static int Time = 2131099754;
			
			// aapt resource value: 0x7f06006b
			public static int VerificationFingerprint = 2131099755;
			
			// aapt resource value: 0x7f06006c
			public static int WebViewBackArrowButton = 2131099756;
			
			// aapt resource value: 0x7f06006d
			public static int WebViewForwardArrowButton = 2131099757;
			
			// aapt resource value: 0x7f06006e
			public static int WebViewRefreshButton = 2131099758;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f070006
			public static int acceptbutton = 2131165190;
			
			// aapt resource value: 0x7f070007
			public static int action0 = 2131165191;
			
			// aapt resource value: 0x7f07000c
			public static int actions = 2131165196;
			
			// aapt resource value: 0x7f070008
			public static int action_container = 2131165192;
			
			// aapt resource value: 0x7f070009
			public static int action_divider = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public static int action_image = 2131165194;
			
			// aapt resource value: 0x7f07000b
			public static int action_text = 2131165195;
			
			// aapt resource value: 0x7f07000d
			public static int adjust_height = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public static int adjust_width = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public static int all = 2131165199;
			
			// aapt resource value: 0x7f070010
			public static int appFrameLayoutBackgroundLoadingProgress = 2131165200;
			
			// aapt resource value: 0x7f070011
			public static int appFrameLayoutFullLoadingProgress = 2131165201;
			
			// aapt resource value: 0x7f070000
			public static int AppLogo = 2131165184;
			
			// aapt resource value: 0x7f070012
			public static int async = 2131165202;
			
			// aapt resource value: 0x7f070013
			public static int auditHeader = 2131165203;
			
			// aapt resource value: 0x7f070014
			public static int auto = 2131165204;
			
			// aapt resource value: 0x7f070015
			public static int back_button = 2131165205;
			
			// aapt resource value: 0x7f070016
			public static int background = 2131165206;
			
			// aapt resource value: 0x7f070017
			public static int bar_left = 2131165207;
			
			// aapt resource value: 0x7f070018
			public static int bar_middle = 2131165208;
			
			// aapt resource value: 0x7f070019
			public static int bar_right = 2131165209;
			
			// aapt resource value: 0x7f07001a
			public static int bar_shadow = 2131165210;
			
			// aapt resource value: 0x7f07001b
			public static int bar_subtitle = 2131165211;
			
			// aapt resource value: 0x7f07001c
			public static int bar_title = 2131165212;
			
			// aapt resource value: 0x7f07001d
			public static int biometrics_toggle_switch = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public static int biometrics_toggle_title = 2131165214;
			
			// aapt resource value: 0x7f07001f
			public static int blocking = 2131165215;
			
			// aapt resource value: 0x7f070020
			public static int both = 2131165216;
			
			// aapt resource value: 0x7f070021
			public static int bottom = 2131165217;
			
			// aapt resource value: 0x7f070022
			public static int breakandmeal = 2131165218;
			
			// aapt resource value: 0x7f070023
			public static int breakandmealtime = 2131165219;
			
			// aapt resource value: 0x7f070024
			public static int browser_actions_header_text = 2131165220;
			
			// aapt resource value: 0x7f070025
			public static int browser_actions_menu_item_icon = 2131165221;
			
			// aapt resource value: 0x7f070026
			public static int browser_actions_menu_item_text = 2131165222;
			
			// aapt resource value: 0x7f070027
			public static int browser_actions_menu_items = 2131165223;
			
			// aapt resource value: 0x7f070028
			public static int browser_actions_menu_view = 2131165224;
			
			// aapt resource value: 0x7f070029
			public static int buttonPanel = 2131165225;
			
			// aapt resource value: 0x7f07002a
			public static int buttonframe = 2131165226;
			
			// aapt resource value: 0x7f07002b
			public static int cancelButton = 2131165227;
			
			// aapt resource value: 0x7f07002c
			public static int cancel_action = 2131165228;
			
			// aapt resource value: 0x7f07002d
			public static int cancel_button = 2131165229;
			
			// aapt resource value: 0x7f070127
			public static int careersbutton = 2131165479;
			
			// aapt resource value: 0x7f07002e
			public static int card_title = 2131165230;
			
			// aapt resource value: 0x7f07002f
			public static int cellContainer = 2131165231;
			
			// aapt resource value: 0x7f070030
			public static int center = 2131165232;
			
			// aapt resource value: 0x7f070031
			public static int center_horizontal = 2131165233;
			
			// aapt resource value: 0x7f070032
			public static int center_vertical = 2131165234;
			
			// aapt resource value: 0x7f070033
			public static int changePasswordRoot = 2131165235;
			
			// aapt resource value: 0x7f070034
			public static int chart = 2131165236;
			
			// aapt resource value: 0x7f070035
			public static int chronometer = 2131165237;
			
			// aapt resource value: 0x7f070036
			public static int circleIndicator = 2131165238;
			
			// aapt resource value: 0x7f070037
			public static int clip_horizontal = 2131165239;
			
			// aapt resource value: 0x7f070038
			public static int clip_vertical = 2131165240;
			
			// aapt resource value: 0x7f070039
			public static int confirmPasswordEdit = 2131165241;
			
			// aapt resource value: 0x7f07003a
			public static int confirmPasswordTitle = 2131165242;
			
			// aapt resource value: 0x7f07003b
			public static int consortium_drawer_content = 2131165243;
			
			// aapt resource value: 0x7f07003c
			public static int consortium_drawer_layout = 2131165244;
			
			// aapt resource value: 0x7f07003d
			public static int consortium_drawer_menu = 2131165245;
			
			// aapt resource value: 0x7f07003e
			public static int content = 2131165246;
			
			// aapt resource value: 0x7f07003f
			public static int contentFrame = 2131165247;
			
			// aapt resource value: 0x7f070040
			public static int controls = 2131165248;
			
			// aapt resource value: 0x7f070041
			public static int currentPasswordEdit = 2131165249;
			
			// aapt resource value: 0x7f070042
			public static int currentPasswordTitle = 2131165250;
			
			// aapt resource value: 0x7f070043
			public static int currentdaymask = 2131165251;
			
			// aapt resource value: 0x7f070044
			public static int customActionBar = 2131165252;
			
			// aapt resource value: 0x7f070045
			public static int dark = 2131165253;
			
			// aapt resource value: 0x7f070046
			public static int datePicker = 2131165254;
			
			// aapt resource value: 0x7f070047
			public static int datespinner_currentDate = 2131165255;
			
			// aapt resource value: 0x7f070048
			public static int datespinner_nextbutton = 2131165256;
			
			// aapt resource value: 0x7f070049
			public static int datespinner_previousbutton = 2131165257;
			
			// aapt resource value: 0x7f07004a
			public static int datetext = 2131165258;
			
			// aapt resource value: 0x7f07004b
			public static int day = 2131165259;
			
			// aapt resource value: 0x7f07004c
			public static int dayNumberFrame = 2131165260;
			
			// aapt resource value: 0x7f07004e
			public static int dayshroud = 2131165262;
			
			// aapt resource value: 0x7f07004d
			public static int day_ordinal = 2131165261;
			
			// aapt resource value: 0x7f070125
			public static int declinebutton = 2131165477;
			
			// aapt resource value: 0x7f07004f
			public static int dialog_edittext_input = 2131165263;
			
			// aapt resource value: 0x7f070050
			public static int dialog_edittext_label = 2131165264;
			
			// aapt resource value: 0x7f070051
			public static int dialpadIcon = 2131165265;
			
			// aapt resource value: 0x7f070052
			public static int done_button = 2131165266;
			
			// aapt resource value: 0x7f070053
			public static int drawer_footer = 2131165267;
			
			// aapt resource value: 0x7f070054
			public static int drawer_item_image = 2131165268;
			
			// aapt resource value: 0x7f070055
			public static int drawer_item_name = 2131165269;
			
			// aapt resource value: 0x7f070056
			public static int drawer_list = 2131165270;
			
			// aapt resource value: 0x7f070057
			public static int drawerheaderimage = 2131165271;
			
			// aapt resource value: 0x7f070058
			public static int editText = 2131165272;
			
			// aapt resource value: 0x7f070059
			public static int emailentry = 2131165273;
			
			// aapt resource value: 0x7f07005a
			public static int emaillabel = 2131165274;
			
			// aapt resource value: 0x7f07005b
			public static int emptyRow = 2131165275;
			
			// aapt resource value: 0x7f07005c
			public static int emptyText = 2131165276;
			
			// aapt resource value: 0x7f07005d
			public static int end = 2131165277;
			
			// aapt resource value: 0x7f07005e
			public static int end_padder = 2131165278;
			
			// aapt resource value: 0x7f07005f
			public static int environments = 2131165279;
			
			// aapt resource value: 0x7f070001
			public static int ErrorLabel = 2131165185;
			
			// aapt resource value: 0x7f070060
			public static int fill = 2131165280;
			
			// aapt resource value: 0x7f070061
			public static int fill_horizontal = 2131165281;
			
			// aapt resource value: 0x7f070062
			public static int fill_vertical = 2131165282;
			
			// aapt resource value: 0x7f070063
			public static int fingerprintIcon = 2131165283;
			
			// aapt resource value: 0x7f070064
			public static int fingerprint_container = 2131165284;
			
			// aapt resource value: 0x7f070065
			public static int fingerprint_description = 2131165285;
			
			// aapt resource value: 0x7f070066
			public static int fingerprint_icon = 2131165286;
			
			// aapt resource value: 0x7f070067
			public static int fingerprint_status = 2131165287;
			
			// aapt resource value: 0x7f070068
			public static int forever = 2131165288;
			
			// aapt resource value: 0x7f070069
			public static int forgotpassword_button = 2131165289;
			
			// aapt resource value: 0x7f07006a
			public static int forward_button = 2131165290;
			
			// aapt resource value: 0x7f07006b
			public static int handle = 2131165291;
			
			// aapt resource value: 0x7f07006c
			public static int header = 2131165292;
			
			// aapt resource value: 0x7f07006d
			public static int height = 2131165293;
			
			// aapt resource value: 0x7f07006e
			public static int holidayindicator = 2131165294;
			
			// aapt resource value: 0x7f07006f
			public static int icon = 2131165295;
			
			// aapt resource value: 0x7f070070
			public static int icon_group = 2131165296;
			
			// aapt resource value: 0x7f070071
			public static int icon_only = 2131165297;
			
			// aapt resource value: 0x7f070072
			public static int imageView1 = 2131165298;
			
			// aapt resource value: 0x7f070073
			public static int info = 2131165299;
			
			// aapt resource value: 0x7f070074
			public static int inputframe = 2131165300;
			
			// aapt resource value: 0x7f070002
			public static int InstallButton = 2131165186;
			
			// aapt resource value: 0x7f070075
			public static int italic = 2131165301;
			
			// aapt resource value: 0x7f070076
			public static int item_label = 2131165302;
			
			// aapt resource value: 0x7f070077
			public static int item_state = 2131165303;
			
			// aapt resource value: 0x7f070078
			public static int job = 2131165304;
			
			// aapt resource value: 0x7f070079
			public static int jobRow = 2131165305;
			
			// aapt resource value: 0x7f07007a
			public static int jobrole = 2131165306;
			
			// aapt resource value: 0x7f07007b
			public static int jobstart = 2131165307;
			
			// aapt resource value: 0x7f07007c
			public static int left = 2131165308;
			
			// aapt resource value: 0x7f07007d
			public static int light = 2131165309;
			
			// aapt resource value: 0x7f07007e
			public static int likesLabel = 2131165310;
			
			// aapt resource value: 0x7f07007f
			public static int line1 = 2131165311;
			
			// aapt resource value: 0x7f070080
			public static int line3 = 2131165312;
			
			// aapt resource value: 0x7f070081
			public static int listNumberPicker = 2131165313;
			
			// aapt resource value: 0x7f070082
			public static int list_header_title = 2131165314;
			
			// aapt resource value: 0x7f070083
			public static int locationTextView = 2131165315;
			
			// aapt resource value: 0x7f070084
			public static int logo1background = 2131165316;
			
			// aapt resource value: 0x7f070085
			public static int logo1image = 2131165317;
			
			// aapt resource value: 0x7f070086
			public static int logo2image = 2131165318;
			
			// aapt resource value: 0x7f070087
			public static int match_height = 2131165319;
			
			// aapt resource value: 0x7f070088
			public static int match_none = 2131165320;
			
			// aapt resource value: 0x7f070089
			public static int match_width = 2131165321;
			
			// aapt resource value: 0x7f07008a
			public static int media_actions = 2131165322;
			
			// aapt resource value: 0x7f07008b
			public static int messageText = 2131165323;
			
			// aapt resource value: 0x7f07008c
			public static int navbar_subtitle = 2131165324;
			
			// aapt resource value: 0x7f07008d
			public static int navbar_title = 2131165325;
			
			// aapt resource value: 0x7f07008e
			public static int newPasswordEdit = 2131165326;
			
			// aapt resource value: 0x7f07008f
			public static int newPasswordTitle = 2131165327;
			
			// aapt resource value: 0x7f070090
			public static int none = 2131165328;
			
			// aapt resource value: 0x7f070091
			public static int normal = 2131165329;
			
			// aapt resource value: 0x7f070092
			public static int notification_background = 2131165330;
			
			// aapt resource value: 0x7f070093
			public static int notification_main_column = 2131165331;
			
			// aapt resource value: 0x7f070094
			public static int notification_main_column_container = 2131165332;
			
			// aapt resource value: 0x7f070095
			public static int notificationsTable = 2131165333;
			
			// aapt resource value: 0x7f070096
			public static int notificationtext = 2131165334;
			
			// aapt resource value: 0x7f070097
			public static int ok_button = 2131165335;
			
			// aapt resource value: 0x7f070098
			public static int open_in_chrome_button = 2131165336;
			
			// aapt resource value: 0x7f070099
			public static int outofmonthmask = 2131165337;
			
			// aapt resource value: 0x7f07009a
			public static int password = 2131165338;
			
			// aapt resource value: 0x7f07009b
			public static int passwordentry = 2131165339;
			
			// aapt resource value: 0x7f07009c
			public static int passwordlabel = 2131165340;
			
			// aapt resource value: 0x7f07009d
			public static int picker = 2131165341;
			
			// aapt resource value: 0x7f07009e
			public static int pickercontainer = 2131165342;
			
			// aapt resource value: 0x7f07009f
			public static int pickers = 2131165343;
			
			// aapt resource value: 0x7f0700a0
			public static int pickertitle = 2131165344;
			
			// aapt resource value: 0x7f0700a1
			public static int pin_toggle_switch = 2131165345;
			
			// aapt resource value: 0x7f0700a2
			public static int pin_toggle_title = 2131165346;
			
			// aapt resource value: 0x7f0700a3
			public static int popover_negative_action_button = 2131165347;
			
			// aapt resource value: 0x7f0700a4
			public static int popover_positive_action_button = 2131165348;
			
			// aapt resource value: 0x7f0700a5
			public static int productivityReportMetricTable = 2131165349;
			
			// aapt resource value: 0x7f0700a6
			public static int productivity_tabs = 2131165350;
			
			// aapt resource value: 0x7f0700a7
			public static int productivity_tabs_frame = 2131165351;
			
			// aapt resource value: 0x7f0700a8
			public static int progressBar1 = 2131165352;
			
			// aapt resource value: 0x7f0700a9
			public static int punches = 2131165353;
			
			// aapt resource value: 0x7f0700aa
			public static int refresh_button = 2131165354;
			
			// aapt resource value: 0x7f0700ab
			public static int relativeLayout = 2131165355;
			
			// aapt resource value: 0x7f0700ac
			public static int requestOffFrame = 2131165356;
			
			// aapt resource value: 0x7f0700ad
			public static int reset_button = 2131165357;
			
			// aapt resource value: 0x7f0700ae
			public static int right = 2131165358;
			
			// aapt resource value: 0x7f0700af
			public static int right_icon = 2131165359;
			
			// aapt resource value: 0x7f0700b0
			public static int right_side = 2131165360;
			
			// aapt resource value: 0x7f0700b1
			public static int root = 2131165361;
			
			// aapt resource value: 0x7f0700b2
			public static int scan_button = 2131165362;
			
			// aapt resource value: 0x7f0700b5
			public static int scheduleconstraint_max = 2131165365;
			
			// aapt resource value: 0x7f0700b6
			public static int scheduleconstraint_max_root = 2131165366;
			
			// aapt resource value: 0x7f0700b7
			public static int scheduleconstraint_min = 2131165367;
			
			// aapt resource value: 0x7f0700b8
			public static int scheduleconstraint_min_root = 2131165368;
			
			// aapt resource value: 0x7f0700b3
			public static int scheduleControl = 2131165363;
			
			// aapt resource value: 0x7f0700b4
			public static int scheduleSearchView = 2131165364;
			
			// aapt resource value: 0x7f0700b9
			public static int scheduleventholidayroot = 2131165369;
			
			// aapt resource value: 0x7f0700ba
			public static int scheduleventmyswaproot = 2131165370;
			
			// aapt resource value: 0x7f0700bb
			public static int scheduleventotherswaproot = 2131165371;
			
			// aapt resource value: 0x7f0700bc
			public static int scrollRoot = 2131165372;
			
			// aapt resource value: 0x7f0700bd
			public static int sectionHeaderBottomSeparator = 2131165373;
			
			// aapt resource value: 0x7f0700be
			public static int sectionHeaderRoot = 2131165374;
			
			// aapt resource value: 0x7f0700bf
			public static int sectionSubtitle = 2131165375;
			
			// aapt resource value: 0x7f0700c0
			public static int sectionTitle = 2131165376;
			
			// aapt resource value: 0x7f0700c1
			public static int sessionrootview = 2131165377;
			
			// aapt resource value: 0x7f0700c2
			public static int settingsButton = 2131165378;
			
			// aapt resource value: 0x7f0700c3
			public static int shiftswaprequestbymeicon = 2131165379;
			
			// aapt resource value: 0x7f0700c4
			public static int shiftswaprequestbymetext = 2131165380;
			
			// aapt resource value: 0x7f0700c5
			public static int shiftswaprequestbyothericon = 2131165381;
			
			// aapt resource value: 0x7f0700c6
			public static int shiftswaprequestbyothertext = 2131165382;
			
			// aapt resource value: 0x7f0700c7
			public static int signinbutton = 2131165383;
			
			// aapt resource value: 0x7f0700c8
			public static int signout_container = 2131165384;
			
			// aapt resource value: 0x7f070003
			public static int SkipButton = 2131165187;
			
			// aapt resource value: 0x7f0700c9
			public static int space1 = 2131165385;
			
			// aapt resource value: 0x7f0700ca
			public static int space2 = 2131165386;
			
			// aapt resource value: 0x7f0700cb
			public static int spacer = 2131165387;
			
			// aapt resource value: 0x7f0700cc
			public static int standard = 2131165388;
			
			// aapt resource value: 0x7f0700cd
			public static int start = 2131165389;
			
			// aapt resource value: 0x7f0700ce
			public static int status_bar_latest_event_content = 2131165390;
			
			// aapt resource value: 0x7f0700cf
			public static int storeLocatorName = 2131165391;
			
			// aapt resource value: 0x7f0700d0
			public static int storeindicatorpin = 2131165392;
			
			// aapt resource value: 0x7f0700d1
			public static int submitButton = 2131165393;
			
			// aapt resource value: 0x7f0700d2
			public static int subtitleLabel = 2131165394;
			
			// aapt resource value: 0x7f0700d3
			public static int swapShiftFrame = 2131165395;
			
			// aapt resource value: 0x7f0700d4
			public static int swapshifticon = 2131165396;
			
			// aapt resource value: 0x7f0700d5
			public static int tag_transition_group = 2131165397;
			
			// aapt resource value: 0x7f0700d6
			public static int tag_unhandled_key_event_manager = 2131165398;
			
			// aapt resource value: 0x7f0700d7
			public static int tag_unhandled_key_listeners = 2131165399;
			
			// aapt resource value: 0x7f070126
			public static int termsText = 2131165478;
			
			// aapt resource value: 0x7f0700d8
			public static int text = 2131165400;
			
			// aapt resource value: 0x7f0700d9
			public static int text2 = 2131165401;
			
			// aapt resource value: 0x7f070004
			public static int TextLabel = 2131165188;
			
			// aapt resource value: 0x7f0700da
			public static int textLayout = 2131165402;
			
			// aapt resource value: 0x7f0700db
			public static int textView1 = 2131165403;
			
			// aapt resource value: 0x7f0700dc
			public static int textView2 = 2131165404;
			
			// aapt resource value: 0x7f0700dd
			public static int time = 2131165405;
			
			// aapt resource value: 0x7f0700de
			public static int timeRow = 2131165406;
			
			// aapt resource value: 0x7f0700e0
			public static int timecardData = 2131165408;
			
			// aapt resource value: 0x7f0700e1
			public static int timeicon = 2131165409;
			
			// aapt resource value: 0x7f0700e2
			public static int timeoffcancelFooter = 2131165410;
			
			// aapt resource value: 0x7f0700e3
			public static int timeoffcancelimage = 2131165411;
			
			// aapt resource value: 0x7f0700e4
			public static int timeoffcanceltext = 2131165412;
			
			// aapt resource value: 0x7f0700e5
			public static int timepicker = 2131165413;
			
			// aapt resource value: 0x7f0700e6
			public static int timespanText = 2131165414;
			
			// aapt resource value: 0x7f0700df
			public static int time_punchedhours = 2131165407;
			
			// aapt resource value: 0x7f0700e7
			public static int title = 2131165415;
			
			// aapt resource value: 0x7f0700e8
			public static int titleLabel = 2131165416;
			
			// aapt resource value: 0x7f0700e9
			public static int top = 2131165417;
			
			// aapt resource value: 0x7f0700ea
			public static int typeImage = 2131165418;
			
			// aapt resource value: 0x7f0700eb
			public static int username = 2131165419;
			
			// aapt resource value: 0x7f070005
			public static int VersionLabel = 2131165189;
			
			// aapt resource value: 0x7f0700ec
			public static int versionText = 2131165420;
			
			// aapt resource value: 0x7f0700ed
			public static int video_web_view = 2131165421;
			
			// aapt resource value: 0x7f0700ee
			public static int video_web_view_placeholder = 2131165422;
			
			// aapt resource value: 0x7f0700ef
			public static int view1 = 2131165423;
			
			// aapt resource value: 0x7f0700f4
			public static int webview = 2131165428;
			
			// aapt resource value: 0x7f0700f5
			public static int webview_home_button = 2131165429;
			
			// aapt resource value: 0x7f0700f0
			public static int web_view_header = 2131165424;
			
			// aapt resource value: 0x7f0700f1
			public static int web_view_layout = 2131165425;
			
			// aapt resource value: 0x7f0700f2
			public static int web_view_navigation_bar = 2131165426;
			
			// aapt resource value: 0x7f0700f3
			public static int web_view_placeholder = 2131165427;
			
			// aapt resource value: 0x7f0700f6
			public static int weekDetailControl = 2131165430;
			
			// aapt resource value: 0x7f0700f7
			public static int whoelseisworkingframe = 2131165431;
			
			// aapt resource value: 0x7f0700f8
			public static int wide = 2131165432;
			
			// aapt resource value: 0x7f0700f9
			public static int width = 2131165433;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f080000
			public static int cancel_button_image_alpha = 2131230720;
			
			// aapt resource value: 0x7f080001
			public static int google_play_services_version = 2131230721;
			
			// aapt resource value: 0x7f080002
			public static int status_bar_notification_info_maxnum = 2131230722;
			
			// aapt resource value: 0x7f080003
			public static int textColorThreshold = 2131230723;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f090000
			public static int activity_webview = 2131296256;
			
			// aapt resource value: 0x7f090001
			public static int AppActivity = 2131296257;
			
			// aapt resource value: 0x7f090002
			public static int AppDrawerCell = 2131296258;
			
			// aapt resource value: 0x7f090003
			public static int AppDrawerHeaderCell = 2131296259;
			
			// aapt resource value: 0x7f090004
			public static int AppDrawerSectionCell = 2131296260;
			
			// aapt resource value: 0x7f090005
			public static int AppDrawerView = 2131296261;
			
			// aapt resource value: 0x7f090006
			public static int AppSettingsView = 2131296262;
			
			// aapt resource value: 0x7f090007
			public static int AppUpdateView = 2131296263;
			
			// aapt resource value: 0x7f090008
			public static int BaseHolidayRequestView = 2131296264;
			
			// aapt resource value: 0x7f090009
			public static int BaseProductivityReportView = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public static int BaseWebView = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public static int browser_actions_context_menu_page = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public static int browser_actions_context_menu_row = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public static int CalendarCell = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public static int CareersWebPageView = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public static int CellAudit = 2131296271;
			
			// aapt resource value: 0x7f090010
			public static int CellEmployeeScheduleConstraint = 2131296272;
			
			// aapt resource value: 0x7f090012
			public static int CellEmployeeScheduleRequirementWeekEntryReadOnly = 2131296274;
			
			// aapt resource value: 0x7f090013
			public static int CellEmployeeScheduleRequirementWeekSectionReadOnly = 2131296275;
			
			// aapt resource value: 0x7f090011
			public static int CellEmployeeScheduleRequirementsWeek = 2131296273;
			
			// aapt resource value: 0x7f090014
			public static int CellMultipleSelectionPicker = 2131296276;
			
			// aapt resource value: 0x7f090015
			public static int CellProductivitySortableSection = 2131296277;
			
			// aapt resource value: 0x7f090016
			public static int CellProductivitySortableSectionData = 2131296278;
			
			// aapt resource value: 0x7f090017
			public static int CellScheduleEventBreak = 2131296279;
			
			// aapt resource value: 0x7f090018
			public static int CellScheduleEventDetailedShift = 2131296280;
			
			// aapt resource value: 0x7f090019
			public static int CellScheduleEventExternalShift = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public static int CellScheduleEventLocation = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public static int CellScheduleEventMeal = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public static int CellScheduleEventShift = 2131296284;
			
			// aapt resource value: 0x7f09001d
			public static int CellScheduleEventTimeOff = 2131296285;
			
			// aapt resource value: 0x7f09001e
			public static int CellScheduleUnscheduled = 2131296286;
			
			// aapt resource value: 0x7f09001f
			public static int CellScheduleWeek = 2131296287;
			
			// aapt resource value: 0x7f090020
			public static int CellScheduleWeekPunch = 2131296288;
			
			// aapt resource value: 0x7f090021
			public static int CellScheduleWeekShift = 2131296289;
			
			// aapt resource value: 0x7f090022
			public static int CellScheduleWeekTimeOff = 2131296290;
			
			// aapt resource value: 0x7f090023
			public static int CellSearchViewLayout = 2131296291;
			
			// aapt resource value: 0x7f090024
			public static int CellSortableSection = 2131296292;
			
			// aapt resource value: 0x7f090025
			public static int CellSortableSectionData = 2131296293;
			
			// aapt resource value: 0x7f090026
			public static int CellTheme = 2131296294;
			
			// aapt resource value: 0x7f090027
			public static int ChangePasswordView = 2131296295;
			
			// aapt resource value: 0x7f090028
			public static int consortium_actionbar = 2131296296;
			
			// aapt resource value: 0x7f090029
			public static int consortium_cell_timeline = 2131296297;
			
			// aapt resource value: 0x7f09002a
			public static int consortium_cell_timeline_section = 2131296298;
			
			// aapt resource value: 0x7f09002b
			public static int consortium_collection_section = 2131296299;
			
			// aapt resource value: 0x7f09002c
			public static int consortium_control_datepicker = 2131296300;
			
			// aapt resource value: 0x7f09002d
			public static int consortium_control_listpicker = 2131296301;
			
			// aapt resource value: 0x7f09002e
			public static int consortium_dialog_input = 2131296302;
			
			// aapt resource value: 0x7f09002f
			public static int consortium_drawer = 2131296303;
			
			// aapt resource value: 0x7f090030
			public static int consortium_list_header = 2131296304;
			
			// aapt resource value: 0x7f090031
			public static int consortium_loader = 2131296305;
			
			// aapt resource value: 0x7f090032
			public static int consortium_popover_view = 2131296306;
			
			// aapt resource value: 0x7f090033
			public static int DatePickerView = 2131296307;
			
			// aapt resource value: 0x7f090034
			public static int DateSpinnerControl = 2131296308;
			
			// aapt resource value: 0x7f090035
			public static int DeselectedPagerIndicator = 2131296309;
			
			// aapt resource value: 0x7f090036
			public static int EditEnvironmentView = 2131296310;
			
			// aapt resource value: 0x7f090037
			public static int EmployeeScheduleRequirementsWeekDetailView = 2131296311;
			
			// aapt resource value: 0x7f090038
			public static int EnvironmentCell = 2131296312;
			
			// aapt resource value: 0x7f090039
			public static int ErrorView = 2131296313;
			
			// aapt resource value: 0x7f09003a
			public static int FingerprintDialogContent = 2131296314;
			
			// aapt resource value: 0x7f09003b
			public static int PELDAVIKChangePasswordView = 2131296315;
			
			// aapt resource value: 0x7f09003c
			public static int PELDAVIKSettingsView = 2131296316;
			
			// aapt resource value: 0x7f09003d
			public static int MultipleSelectionPickerView = 2131296317;
			
			// aapt resource value: 0x7f09003e
			public static int notification_action = 2131296318;
			
			// aapt resource value: 0x7f09003f
			public static int notification_action_tombstone = 2131296319;
			
			// aapt resource value: 0x7f090040
			public static int notification_media_action = 2131296320;
			
			// aapt resource value: 0x7f090041
			public static int notification_media_cancel_action = 2131296321;
			
			// aapt resource value: 0x7f090042
			public static int notification_template_big_media = 2131296322;
			
			// aapt resource value: 0x7f090043
			public static int notification_template_big_media_custom = 2131296323;
			
			// aapt resource value: 0x7f090044
			public static int notification_template_big_media_narrow = 2131296324;
			
			// aapt resource value: 0x7f090045
			public static int notification_template_big_media_narrow_custom = 2131296325;
			
			// aapt resource value: 0x7f090046
			public static int notification_template_custom_big = 2131296326;
			
			// aapt resource value: 0x7f090047
			public static int notification_template_icon_group = 2131296327;
			
			// aapt resource value: 0x7f090048
			public static int notification_template_lines_media = 2131296328;
			
			// aapt resource value: 0x7f090049
			public static int notification_template_media = 2131296329;
			
			// aapt resource value: 0x7f09004a
			public static int notification_template_media_custom = 2131296330;
			
			// aapt resource value: 0x7f09004b
			public static int notification_template_part_chronometer = 2131296331;
			
			// aapt resource value: 0x7f09004c
			public static int notification_template_part_time = 2131296332;
			
			// aapt resource value: 0x7f09004d
			public static int PickerView = 2131296333;
			
			// aapt resource value: 0x7f09004e
			public static int ResetPasswordView = 2131296334;
			
			// aapt resource value: 0x7f09004f
			public static int SelectedPagerIndicator = 2131296335;
			
			// aapt resource value: 0x7f090050
			public static int SessionView = 2131296336;
			
			// aapt resource value: 0x7f090051
			public static int SettingsView = 2131296337;
			
			// aapt resource value: 0x7f090052
			public static int TermsOfUseView = 2131296338;
			
			// aapt resource value: 0x7f090053
			public static int ThemeSelectionView = 2131296339;
			
			// aapt resource value: 0x7f090054
			public static int UserCredentialsPopupView = 2131296340;
			
			// aapt resource value: 0x7f090055
			public static int WFMDatePickerView = 2131296341;
			
			// aapt resource value: 0x7f090056
			public static int zxingscanneractivitylayout = 2131296342;
			
			// aapt resource value: 0x7f090057
			public static int zxingscannerfragmentlayout = 2131296343;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f0a0000
			public static int AnnotationCannotConvertNullX = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public static int AnnotationCannotConvertNullY = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public static int AnnotationCannotHaveNullX = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public static int AnnotationCannotHaveNullY = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public static int AnnotationCannotHaveSameXY = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public static int AnnotationMustBeOnSameChart = 2131361797;
			
			// aapt resource value: 0x7f0a0040
			public static int app_font_bold = 2131361856;
			
			// aapt resource value: 0x7f0a0041
			public static int app_font_light = 2131361857;
			
			// aapt resource value: 0x7f0a0042
			public static int app_font_light_italic = 2131361858;
			
			// aapt resource value: 0x7f0a0043
			public static int app_font_medium = 2131361859;
			
			// aapt resource value: 0x7f0a0044
			public static int app_font_regular = 2131361860;
			
			// aapt resource value: 0x7f0a0045
			public static int app_name = 2131361861;
			
			// aapt resource value: 0x7f0a0006
			public static int AxisDataPointsNotNull = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public static int AxisDefaultRangeInternalIsEmpty = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public static int AxisDefaultRangeIsEmpty = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public static int AxisInsufficientWidth = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public static int AxisNullCustomTickMarkValues = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public static int AxisNullMajorTickFrequency = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public static int AxisRangeNotSetPixelCall = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public static int AxisRangeNotSetUserCall = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public static int AxisUndefinedRange = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public static int AxisUnrecognisedOrientation = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public static int BandSeriesBaselineNotApplicable = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public static int CandlestickSeriesBaselineNotApplicable = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public static int CannotAddCalculatedUndefinedOrEmptySkip = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public static int CannotAddNullRepeatedSkipRange = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public static int CannotAddNullUndefinedOrEmptySkip = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public static int CannotAddSkipToCategoryAxis = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public static int CartesianBaselineWrongType = 2131361814;
			
			// aapt resource value: 0x7f0a0017
			public static int CartesianCannotAddPoint = 2131361815;
			
			// aapt resource value: 0x7f0a0018
			public static int CartesianInvalidDataX = 2131361816;
			
			// aapt resource value: 0x7f0a0019
			public static int CartesianInvalidDataXY = 2131361817;
			
			// aapt resource value: 0x7f0a001a
			public static int CartesianInvalidDataY = 2131361818;
			
			// aapt resource value: 0x7f0a001b
			public static int CartesianNeedMultiValueData = 2131361819;
			
			// aapt resource value: 0x7f0a001c
			public static int CategoryAxisIgnoresCustomTickValues = 2131361820;
			
			// aapt resource value: 0x7f0a001d
			public static int CategoryAxisSeriesAlreadyContainsPoint = 2131361821;
			
			// aapt resource value: 0x7f0a001e
			public static int ChartAlreadyHasThisAxis = 2131361822;
			
			// aapt resource value: 0x7f0a001f
			public static int ChartAxisBelongsToAnotherChart = 2131361823;
			
			// aapt resource value: 0x7f0a0020
			public static int ChartCannotAddNullAxis = 2131361824;
			
			// aapt resource value: 0x7f0a0021
			public static int ChartCannotAddNullSeries = 2131361825;
			
			// aapt resource value: 0x7f0a0022
			public static int ChartCannotPassInNullSeriesList = 2131361826;
			
			// aapt resource value: 0x7f0a0023
			public static int ChartCartesianInPieDonut = 2131361827;
			
			// aapt resource value: 0x7f0a0024
			public static int ChartFailedToCloseInputStream = 2131361828;
			
			// aapt resource value: 0x7f0a0025
			public static int ChartNoPrimaryX = 2131361829;
			
			// aapt resource value: 0x7f0a0026
			public static int ChartNoPrimaryY = 2131361830;

			// aapt resource value: 0x7f0a0027
			public static int ChartNoVersionProperties = 2131361831;

			// aapt resource value: 0x7f0a0028
			public static int ChartPieDonutCannotHaveAxes = 2131361832;

			// aapt resource value: 0x7f0a0029
			public static int ChartPieDonutInCartesian = 2131361833;

			// aapt resource value: 0x7f0a002a
			public static int ChartPremiumOnly = 2131361834;

			// aapt resource value: 0x7f0a002b
			public static int ChartRendererExceptionInGL = 2131361835;

			// aapt resource value: 0x7f0a0046
			public static int common_google_play_services_enable_button = 2131361862;

			// aapt resource value: 0x7f0a0047
			public static int common_google_play_services_enable_text = 2131361863;

			// aapt resource value: 0x7f0a0048
			public static int common_google_play_services_enable_title = 2131361864;

			// aapt resource value: 0x7f0a0049
			public static int common_google_play_services_install_button = 2131361865;

			// aapt resource value: 0x7f0a004a
			public static int common_google_play_services_install_text = 2131361866;

			// aapt resource value: 0x7f0a004b
			public static int common_google_play_services_install_title = 2131361867;

			// aapt resource value: 0x7f0a004c
			public static int common_google_play_services_notification_ticker = 2131361868;

			// aapt resource value: 0x7f0a004d
			public static int common_google_play_services_unknown_issue = 2131361869;

			// aapt resource value: 0x7f0a004e
			public static int common_google_play_services_unsupported_text = 2131361870;

			// aapt resource value: 0x7f0a004f
			public static int common_google_play_services_update_button = 2131361871;

			// aapt resource value: 0x7f0a0050
			public static int common_google_play_services_update_text = 2131361872;

			// aapt resource value: 0x7f0a0051
			public static int common_google_play_services_update_title = 2131361873;

			// aapt resource value: 0x7f0a0052
			public static int common_google_play_services_updating_text = 2131361874;

			// aapt resource value: 0x7f0a0053
			public static int common_google_play_services_wear_update_text = 2131361875;

			// aapt resource value: 0x7f0a0054
			public static int common_open_on_phone = 2131361876;

			// aapt resource value: 0x7f0a0055
			public static int common_signin_button_text = 2131361877;

			// aapt resource value: 0x7f0a0056
			public static int common_signin_button_text_long = 2131361878;

			// aapt resource value: 0x7f0a002c
			public static int CrosshairNullFocus = 2131361836;

			// aapt resource value: 0x7f0a002d
			public static int CrosshairNullXOrYInFocusPoint = 2131361837;

			// aapt resource value: 0x7f0a002e
			public static int DateTimeAxisInvalidDateFrequency = 2131361838;

			// aapt resource value: 0x7f0a0057
			public static int edit_shift_addbreak_button = 2131361879;

			// aapt resource value: 0x7f0a0058
			public static int edit_shift_addjob_button = 2131361880;

			// aapt resource value: 0x7f0a0059
			public static int edit_shift_calloff_button = 2131361881;

			// aapt resource value: 0x7f0a005a
			public static int edit_shift_delete_button = 2131361882;

			// aapt resource value: 0x7f0a005b
			public static int edit_shift_finish_button = 2131361883;

			// aapt resource value: 0x7f0a005c
			public static int edit_shift_unfill_button = 2131361884;

			// aapt resource value: 0x7f0a005d
			public static int library_name = 2131361885;

			// aapt resource value: 0x7f0a002f
			public static int NumberAxisInvalidFrequency = 2131361839;

			// aapt resource value: 0x7f0a0030
			public static int OHLCSeriesBaselineNotApplicable = 2131361840;

			// aapt resource value: 0x7f0a0031
			public static int PieDonutSeriesInvalidData = 2131361841;

			// aapt resource value: 0x7f0a0032
			public static int PieDonutSeriesYDataMustBePositive = 2131361842;

			// aapt resource value: 0x7f0a0033
			public static int RangeManagerInvalidRangeRequested = 2131361843;

			// aapt resource value: 0x7f0a0034
			public static int RangeManagerLimitsCannotBeNaN = 2131361844;

			// aapt resource value: 0x7f0a0035
			public static int RangeManagerNonPositiveSpan = 2131361845;

			// aapt resource value: 0x7f0a0036
			public static int RangeManagerUnableToSetRange = 2131361846;

			// aapt resource value: 0x7f0a0037
			public static int SeriesCannotAddPoint = 2131361847;

			// aapt resource value: 0x7f0a0038
			public static int SeriesNullDataAdapter = 2131361848;

			// aapt resource value: 0x7f0a0039
			public static int SeriesStyleIsNull = 2131361849;

			// aapt resource value: 0x7f0a003a
			public static int StackSeriesIteratorOrdinatesOutofOrder = 2131361850;

			// aapt resource value: 0x7f0a005e
			public static int status_bar_notification_info_overflow = 2131361886;

			// aapt resource value: 0x7f0a003b
			public static int TickMarkManagerNoGhosts = 2131361851;
			
			// aapt resource value: 0x7f0a005f
			public static int title_activity_webview = 2131361887;

			// aapt resource value: 0x7f0a003c
			public static int TooltipNullCenter = 2131361852;

			// aapt resource value: 0x7f0a003d
			public static int TooltipNullDataPoint = 2131361853;

			// aapt resource value: 0x7f0a003e
			public static int TooltipNullView = 2131361854;

			// aapt resource value: 0x7f0a003f
			public static int TooltipNullXOrYInCenterPoint = 2131361855;

			// aapt resource value: 0x7f7a2001
			public static int raiserequest_allday = 2138710017;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f0b0000
			public static int AppBaseTheme = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public static int AppTheme = 2131427329;
			
			// aapt resource value: 0x7f0b0024
			public static int button_square = 2131427364;
			
			// aapt resource value: 0x7f0b0002
			public static int Header_Medium = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public static int Item_Name = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public static int Item_Value = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public static int NoActionBar = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public static int PopupAnimation = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public static int ReadOnlyContent_Medium = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public static int ScheduleDetailsButtonTextControl = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public static int Section_Header = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public static int SegmentedControlButton = 2131427338;
			
			// aapt resource value: 0x7f0b0015
			public static int TextAppearanceMaster = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public static int TextAppearanceMicro = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public static int TextAppearanceMicroBold = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public static int TextAppearanceSmall = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public static int TextAppearanceSmallBold = 2131427353;
			
			// aapt resource value: 0x7f0b000b
			public static int TextAppearance_Compat_Notification = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public static int TextAppearance_Compat_Notification_Info = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public static int TextAppearance_Compat_Notification_Info_Media = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public static int TextAppearance_Compat_Notification_Line2 = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public static int TextAppearance_Compat_Notification_Line2_Media = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public static int TextAppearance_Compat_Notification_Media = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public static int TextAppearance_Compat_Notification_Time = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public static int TextAppearance_Compat_Notification_Time_Media = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public static int TextAppearance_Compat_Notification_Title = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public static int TextAppearance_Compat_Notification_Title_Media = 2131427348;
			
			// aapt resource value: 0x7f0b001a
			public static int Theme_Default = 2131427354;
			
			// aapt resource value: 0x7f0b001b
			public static int Theme_Default_Dark = 2131427355;
			
			// aapt resource value: 0x7f0b001c
			public static int Theme_Default_Light = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public static int Theme_PopupWindow = 2131427357;
			
			// aapt resource value: 0x7f0b001e
			public static int Theme_PopupWindowTransparent = 2131427358;
			
			// aapt resource value: 0x7f0b001f
			public static int Theme_Splash = 2131427359;
			
			// aapt resource value: 0x7f0b0020
			public static int WebViewToolbarButton = 2131427360;
			
			// aapt resource value: 0x7f0b0021
			public static int Widget_Compat_NotificationActionContainer = 2131427361;
			
			// aapt resource value: 0x7f0b0022
			public static int Widget_Compat_NotificationActionText = 2131427362;
			
			// aapt resource value: 0x7f0b0023
			public static int Widget_Support_CoordinatorLayout = 2131427363;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			// aapt resource value: { 0x7F020027, 0x7F02002A, 0x7F02002B, 0x7F02003A }
			public static int[] AppFrameLayout = new int[] {
					2130837543,
					2130837546,
					2130837547,
					2130837562};
			
			// aapt resource value: 0
			public static int AppFrameLayout_hasBackgroundLoading = 0;
			
			// aapt resource value: 1
			public static int AppFrameLayout_hasLoading = 1;
			
			// aapt resource value: 2
			public static int AppFrameLayout_hasRefresh = 2;
			
			// aapt resource value: 3
			public static int AppFrameLayout_loadingBackgroundColor = 3;
			
			// aapt resource value: { 0x7F02002D }
			public static int[] CalendarGrid = new int[] {
					2130837549};
			
			// aapt resource value: 0
			public static int CalendarGrid_headerHeight = 0;
			
			// aapt resource value: { 0x7F020041, 0x7F020042, 0x7F020043, 0x7F020044, 0x7F020045, 0x7F020046, 0x7F020047, 0x7F020048, 0x7F020049, 0x7F02004A, 0x7F02004B, 0x7F02004C, 0x7F02004D, 0x7F02004E, 0x7F02004F, 0x7F020050, 0x7F020051, 0x7F020052, 0x7F020053, 0x7F020054, 0x7F020055, 0x7F020056, 0x7F020057, 0x7F020058, 0x7F020059, 0x7F02005A, 0x7F02005B, 0x7F02005C, 0x7F02005D, 0x7F02005E, 0x7F02005F, 0x7F020060, 0x7F020061, 0x7F020062, 0x7F020063, 0x7F020064, 0x7F020065, 0x7F020066, 0x7F020067, 0x7F020068, 0x7F020069, 0x7F02006A, 0x7F02006B, 0x7F02006C, 0x7F02006D, 0x7F02006E, 0x7F02006F, 0x7F020070, 0x7F020071, 0x7F020072, 0x7F020073, 0x7F020074, 0x7F020075, 0x7F020076, 0x7F020077, 0x7F020078, 0x7F020079, 0x7F02007A, 0x7F02007B, 0x7F02007C, 0x7F02007D, 0x7F02007E, 0x7F02007F, 0x7F020080, 0x7F020081, 0x7F020082, 0x7F020083, 0x7F020084, 0x7F020085, 0x7F020086, 0x7F020087, 0x7F020088, 0x7F020089, 0x7F02008A, 0x7F02008B }
			public static int[] ChartTheme = new int[] {
					2130837569,
					2130837570,
					2130837571,
					2130837572,
					2130837573,
					2130837574,
					2130837575,
					2130837576,
					2130837577,
					2130837578,
					2130837579,
					2130837580,
					2130837581,
					2130837582,
					2130837583,
					2130837584,
					2130837585,
					2130837586,
					2130837587,
					2130837588,
					2130837589,
					2130837590,
					2130837591,
					2130837592,
					2130837593,
					2130837594,
					2130837595,
					2130837596,
					2130837597,
					2130837598,
					2130837599,
					2130837600,
					2130837601,
					2130837602,
					2130837603,
					2130837604,
					2130837605,
					2130837606,
					2130837607,
					2130837608,
					2130837609,
					2130837610,
					2130837611,
					2130837612,
					2130837613,
					2130837614,
					2130837615,
					2130837616,
					2130837617,
					2130837618,
					2130837619,
					2130837620,
					2130837621,
					2130837622,
					2130837623,
					2130837624,
					2130837625,
					2130837626,
					2130837627,
					2130837628,
					2130837629,
					2130837630,
					2130837631,
					2130837632,
					2130837633,
					2130837634,
					2130837635,
					2130837636,
					2130837637,
					2130837638,
					2130837639,
					2130837640,
					2130837641,
					2130837642,
					2130837643};
			
			// aapt resource value: 0
			public static int ChartTheme_sc_alternateGridStripeColor = 0;
			
			// aapt resource value: 1
			public static int ChartTheme_sc_annotationBackgroundColor = 1;
			
			// aapt resource value: 2
			public static int ChartTheme_sc_annotationTextColor = 2;
			
			// aapt resource value: 3
			public static int ChartTheme_sc_annotationTextSize = 3;
			
			// aapt resource value: 4
			public static int ChartTheme_sc_axisLineColor = 4;
			
			// aapt resource value: 5
			public static int ChartTheme_sc_axisTitleColor = 5;
			
			// aapt resource value: 6
			public static int ChartTheme_sc_axisTitleTextSize = 6;
			
			// aapt resource value: 7
			public static int ChartTheme_sc_bandSeriesAreaColor = 7;
			
			// aapt resource value: 8
			public static int ChartTheme_sc_bandSeriesAreaInvertedColor = 8;
			
			// aapt resource value: 9
			public static int ChartTheme_sc_bandSeriesHighColor = 9;
			
			// aapt resource value: 10
			public static int ChartTheme_sc_bandSeriesLowColor = 10;
			
			// aapt resource value: 11
			public static int ChartTheme_sc_barLineWidth = 11;
			
			// aapt resource value: 12
			public static int ChartTheme_sc_chartBackgroundColor = 12;
			
			// aapt resource value: 13
			public static int ChartTheme_sc_chartTitleColor = 13;
			
			// aapt resource value: 14
			public static int ChartTheme_sc_columnLineWidth = 14;
			
			// aapt resource value: 15
			public static int ChartTheme_sc_crosshairLineColor = 15;
			
			// aapt resource value: 16
			public static int ChartTheme_sc_crosshairLineWidth = 16;
			
			// aapt resource value: 17
			public static int ChartTheme_sc_crosshairPadding = 17;
			
			// aapt resource value: 18
			public static int ChartTheme_sc_crosshairTooltipBackgroundColor = 18;
			
			// aapt resource value: 19
			public static int ChartTheme_sc_crosshairTooltipBorderColor = 19;
			
			// aapt resource value: 20
			public static int ChartTheme_sc_crosshairTooltipBorderWidth = 20;
			
			// aapt resource value: 21
			public static int ChartTheme_sc_crosshairTooltipCornerRadius = 21;
			
			// aapt resource value: 22
			public static int ChartTheme_sc_crosshairTooltipLabelBackgroundColor = 22;
			
			// aapt resource value: 23
			public static int ChartTheme_sc_crosshairTooltipTextColor = 23;
			
			// aapt resource value: 24
			public static int ChartTheme_sc_crosshairTooltipTextSize = 24;
			
			// aapt resource value: 25
			public static int ChartTheme_sc_dashedGridLines = 25;
			
			// aapt resource value: 26
			public static int ChartTheme_sc_defaultCrustColor = 26;
			
			// aapt resource value: 27
			public static int ChartTheme_sc_defaultSelectedSeriesColor = 27;
			
			// aapt resource value: 28
			public static int ChartTheme_sc_donutCrustThickness = 28;
			
			// aapt resource value: 29
			public static int ChartTheme_sc_financialFallingColor = 29;
			
			// aapt resource value: 30
			public static int ChartTheme_sc_financialRisingColor = 30;
			
			// aapt resource value: 31
			public static int ChartTheme_sc_gridLineColor = 31;
			
			// aapt resource value: 32
			public static int ChartTheme_sc_gridStripeColor = 32;
			
			// aapt resource value: 33
			public static int ChartTheme_sc_legendBackgroundColor = 33;
			
			// aapt resource value: 34
			public static int ChartTheme_sc_legendBorderColor = 34;
			
			// aapt resource value: 35
			public static int ChartTheme_sc_legendTextColor = 35;
			
			// aapt resource value: 36
			public static int ChartTheme_sc_lineWidth = 36;
			
			// aapt resource value: 37
			public static int ChartTheme_sc_pieDonutFlavorColor1 = 37;
			
			// aapt resource value: 38
			public static int ChartTheme_sc_pieDonutFlavorColor2 = 38;
			
			// aapt resource value: 39
			public static int ChartTheme_sc_pieDonutFlavorColor3 = 39;
			
			// aapt resource value: 40
			public static int ChartTheme_sc_pieDonutFlavorColor4 = 40;
			
			// aapt resource value: 41
			public static int ChartTheme_sc_pieDonutFlavorColor5 = 41;
			
			// aapt resource value: 42
			public static int ChartTheme_sc_pieDonutFlavorColor6 = 42;
			
			// aapt resource value: 43
			public static int ChartTheme_sc_pieDonutLabelColor = 43;
			
			// aapt resource value: 44
			public static int ChartTheme_sc_plotAreaColor = 44;
			
			// aapt resource value: 45
			public static int ChartTheme_sc_seriesAreaColor1 = 45;
			
			// aapt resource value: 46
			public static int ChartTheme_sc_seriesAreaColor2 = 46;
			
			// aapt resource value: 47
			public static int ChartTheme_sc_seriesAreaColor3 = 47;
			
			// aapt resource value: 48
			public static int ChartTheme_sc_seriesAreaColor4 = 48;
			
			// aapt resource value: 49
			public static int ChartTheme_sc_seriesAreaColor5 = 49;
			
			// aapt resource value: 50
			public static int ChartTheme_sc_seriesAreaColor6 = 50;
			
			// aapt resource value: 51
			public static int ChartTheme_sc_seriesAreaGradientColor1 = 51;
			
			// aapt resource value: 52
			public static int ChartTheme_sc_seriesAreaGradientColor2 = 52;
			
			// aapt resource value: 53
			public static int ChartTheme_sc_seriesAreaGradientColor3 = 53;
			
			// aapt resource value: 54
			public static int ChartTheme_sc_seriesAreaGradientColor4 = 54;
			
			// aapt resource value: 55
			public static int ChartTheme_sc_seriesAreaGradientColor5 = 55;
			
			// aapt resource value: 56
			public static int ChartTheme_sc_seriesAreaGradientColor6 = 56;
			
			// aapt resource value: 57
			public static int ChartTheme_sc_seriesAreaGradientTransparentColor1 = 57;
			
			// aapt resource value: 58
			public static int ChartTheme_sc_seriesAreaGradientTransparentColor2 = 58;
			
			// aapt resource value: 59
			public static int ChartTheme_sc_seriesAreaGradientTransparentColor3 = 59;
			
			// aapt resource value: 60
			public static int ChartTheme_sc_seriesAreaGradientTransparentColor4 = 60;
			
			// aapt resource value: 61
			public static int ChartTheme_sc_seriesAreaGradientTransparentColor5 = 61;
			
			// aapt resource value: 62
			public static int ChartTheme_sc_seriesAreaGradientTransparentColor6 = 62;
			
			// aapt resource value: 63
			public static int ChartTheme_sc_seriesLineColor1 = 63;
			
			// aapt resource value: 64
			public static int ChartTheme_sc_seriesLineColor2 = 64;
			
			// aapt resource value: 65
			public static int ChartTheme_sc_seriesLineColor3 = 65;
			
			// aapt resource value: 66
			public static int ChartTheme_sc_seriesLineColor4 = 66;
			
			// aapt resource value: 67
			public static int ChartTheme_sc_seriesLineColor5 = 67;
			
			// aapt resource value: 68
			public static int ChartTheme_sc_seriesLineColor6 = 68;
			
			// aapt resource value: 69
			public static int ChartTheme_sc_showGridLines = 69;
			
			// aapt resource value: 70
			public static int ChartTheme_sc_showGridStripes = 70;
			
			// aapt resource value: 71
			public static int ChartTheme_sc_tickLabelColor = 71;
			
			// aapt resource value: 72
			public static int ChartTheme_sc_tickLineColor = 72;
			
			// aapt resource value: 73
			public static int ChartTheme_sc_titleMargin = 73;
			
			// aapt resource value: 74
			public static int ChartTheme_sc_titlePadding = 74;
			
			// aapt resource value: { 0x7F020000, 0x7F020025, 0x7F020028, 0x7F020029, 0x7F02002C, 0x7F02002E, 0x7F020031, 0x7F02008E, 0x7F02008F, 0x7F020098, 0x7F02009B }
			public static int[] CollectionControl = new int[] {
					2130837504,
					2130837541,
					2130837544,
					2130837545,
					2130837548,
					2130837550,
					2130837553,
					2130837646,
					2130837647,
					2130837656,
					2130837659};
			
			// aapt resource value: 0
			public static int CollectionControl_allowsSelection = 0;
			
			// aapt resource value: 1
			public static int CollectionControl_footerLayout = 1;
			
			// aapt resource value: 2
			public static int CollectionControl_hasFooter = 2;
			
			// aapt resource value: 3
			public static int CollectionControl_hasHeader = 3;
			
			// aapt resource value: 4
			public static int CollectionControl_hasSearchView = 4;
			
			// aapt resource value: 5
			public static int CollectionControl_headerLayout = 5;
			
			// aapt resource value: 6
			public static int CollectionControl_itemLayout = 6;
			
			// aapt resource value: 7
			public static int CollectionControl_searchViewLayout = 7;
			
			// aapt resource value: 8
			public static int CollectionControl_sectionLayout = 8;
			
			// aapt resource value: 9
			public static int CollectionControl_selectedColor = 9;
			
			// aapt resource value: 10
			public static int CollectionControl_spacing = 10;
			
			// aapt resource value: { 0x10101A5, 0x101031F, 0x7F020001 }
			public static int[] ColorStateListItem = new int[] {
					16843173,
					16843551,
					2130837505};
			
			// aapt resource value: 2
			public static int ColorStateListItem_alpha = 2;
			
			// aapt resource value: 1
			public static int ColorStateListItem_android_alpha = 1;
			
			// aapt resource value: 0
			public static int ColorStateListItem_android_color = 0;
			
			// aapt resource value: { 0x7F020004, 0x7F02009D, 0x7F02009E, 0x7F0200A5 }
			public static int[] ConsortiumBinding = new int[] {
					2130837508,
					2130837661,
					2130837662,
					2130837669};
			
			// aapt resource value: 0
			public static int ConsortiumBinding_binding = 0;
			
			// aapt resource value: 1
			public static int ConsortiumBinding_subtitle = 1;
			
			// aapt resource value: 2
			public static int ConsortiumBinding_title = 2;
			
			// aapt resource value: 3
			public static int ConsortiumBinding_viewModel = 3;
			
			// aapt resource value: { 0x7F020032, 0x7F02009C }
			public static int[] CoordinatorLayout = new int[] {
					2130837554,
					2130837660};
			
			// aapt resource value: 0
			public static int CoordinatorLayout_keylines = 0;
			
			// aapt resource value: { 0x10100B3, 0x7F020033, 0x7F020034, 0x7F020035, 0x7F020036, 0x7F020037, 0x7F020038 }
			public static int[] CoordinatorLayout_Layout = new int[] {
					16842931,
					2130837555,
					2130837556,
					2130837557,
					2130837558,
					2130837559,
					2130837560};
			
			// aapt resource value: 0
			public static int CoordinatorLayout_Layout_android_layout_gravity = 0;
			
			// aapt resource value: 1
			public static int CoordinatorLayout_Layout_layout_anchor = 1;
			
			// aapt resource value: 2
			public static int CoordinatorLayout_Layout_layout_anchorGravity = 2;
			
			// aapt resource value: 3
			public static int CoordinatorLayout_Layout_layout_behavior = 3;
			
			// aapt resource value: 4
			public static int CoordinatorLayout_Layout_layout_dodgeInsetEdges = 4;
			
			// aapt resource value: 5
			public static int CoordinatorLayout_Layout_layout_insetEdge = 5;
			
			// aapt resource value: 6
			public static int CoordinatorLayout_Layout_layout_keyline = 6;
			
			// aapt resource value: 1
			public static int CoordinatorLayout_statusBarBackground = 1;
			
			// aapt resource value: { 0x7F020018, 0x7F020019, 0x7F02001A }
			public static int[] FlowLayout = new int[] {
					2130837528,
					2130837529,
					2130837530};
			
			// aapt resource value: 0
			public static int FlowLayout_flowGravity = 0;
			
			// aapt resource value: 1
			public static int FlowLayout_flowHorizontalSpacing = 1;
			
			// aapt resource value: 2
			public static int FlowLayout_flowVerticalSpacing = 2;
			
			// aapt resource value: { 0x7F02001C, 0x7F02001D, 0x7F02001E, 0x7F02001F, 0x7F020020, 0x7F020021 }
			public static int[] FontFamily = new int[] {
					2130837532,
					2130837533,
					2130837534,
					2130837535,
					2130837536,
					2130837537};
			
			// aapt resource value: { 0x1010532, 0x1010533, 0x101053F, 0x101056F, 0x1010570, 0x7F02001B, 0x7F020022, 0x7F020023, 0x7F020024, 0x7F02009F }
			public static int[] FontFamilyFont = new int[] {
					16844082,
					16844083,
					16844095,
					16844143,
					16844144,
					2130837531,
					2130837538,
					2130837539,
					2130837540,
					2130837663};
			
			// aapt resource value: 0
			public static int FontFamilyFont_android_font = 0;
			
			// aapt resource value: 2
			public static int FontFamilyFont_android_fontStyle = 2;
			
			// aapt resource value: 4
			public static int FontFamilyFont_android_fontVariationSettings = 4;
			
			// aapt resource value: 1
			public static int FontFamilyFont_android_fontWeight = 1;
			
			// aapt resource value: 3
			public static int FontFamilyFont_android_ttcIndex = 3;
			
			// aapt resource value: 5
			public static int FontFamilyFont_font = 5;
			
			// aapt resource value: 6
			public static int FontFamilyFont_fontStyle = 6;
			
			// aapt resource value: 7
			public static int FontFamilyFont_fontVariationSettings = 7;
			
			// aapt resource value: 8
			public static int FontFamilyFont_fontWeight = 8;
			
			// aapt resource value: 9
			public static int FontFamilyFont_ttcIndex = 9;
			
			// aapt resource value: 0
			public static int FontFamily_fontProviderAuthority = 0;
			
			// aapt resource value: 1
			public static int FontFamily_fontProviderCerts = 1;
			
			// aapt resource value: 2
			public static int FontFamily_fontProviderFetchStrategy = 2;
			
			// aapt resource value: 3
			public static int FontFamily_fontProviderFetchTimeout = 3;
			
			// aapt resource value: 4
			public static int FontFamily_fontProviderPackage = 4;
			
			// aapt resource value: 5
			public static int FontFamily_fontProviderQuery = 5;
			
			// aapt resource value: { 0x101019D, 0x101019E, 0x10101A1, 0x10101A2, 0x10101A3, 0x10101A4, 0x1010201, 0x101020B, 0x1010510, 0x1010511, 0x1010512, 0x1010513 }
			public static int[] GradientColor = new int[] {
					16843165,
					16843166,
					16843169,
					16843170,
					16843171,
					16843172,
					16843265,
					16843275,
					16844048,
					16844049,
					16844050,
					16844051};
			
			// aapt resource value: { 0x10101A5, 0x1010514 }
			public static int[] GradientColorItem = new int[] {
					16843173,
					16844052};
			
			// aapt resource value: 0
			public static int GradientColorItem_android_color = 0;
			
			// aapt resource value: 1
			public static int GradientColorItem_android_offset = 1;
			
			// aapt resource value: 7
			public static int GradientColor_android_centerColor = 7;
			
			// aapt resource value: 3
			public static int GradientColor_android_centerX = 3;
			
			// aapt resource value: 4
			public static int GradientColor_android_centerY = 4;
			
			// aapt resource value: 1
			public static int GradientColor_android_endColor = 1;
			
			// aapt resource value: 10
			public static int GradientColor_android_endX = 10;
			
			// aapt resource value: 11
			public static int GradientColor_android_endY = 11;
			
			// aapt resource value: 5
			public static int GradientColor_android_gradientRadius = 5;
			
			// aapt resource value: 0
			public static int GradientColor_android_startColor = 0;
			
			// aapt resource value: 8
			public static int GradientColor_android_startX = 8;
			
			// aapt resource value: 9
			public static int GradientColor_android_startY = 9;
			
			// aapt resource value: 6
			public static int GradientColor_android_tileMode = 6;
			
			// aapt resource value: 2
			public static int GradientColor_android_type = 2;
			
			// aapt resource value: { 0x7F020011, 0x7F02008C }
			public static int[] ImageControl = new int[] {
					2130837521,
					2130837644};
			
			// aapt resource value: 0
			public static int ImageControl_cropAlignment = 0;
			
			// aapt resource value: 1
			public static int ImageControl_scaleType = 1;
			
			// aapt resource value: { 0x7F020039 }
			public static int[] ListControl = new int[] {
					2130837561};
			
			// aapt resource value: 0
			public static int ListControl_listCellLayout = 0;
			
			// aapt resource value: { 0x7F02000C, 0x7F02002F, 0x7F020030 }
			public static int[] LoadingImageView = new int[] {
					2130837516,
					2130837551,
					2130837552};
			
			// aapt resource value: 0
			public static int LoadingImageView_circleCrop = 0;
			
			// aapt resource value: 1
			public static int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 2
			public static int LoadingImageView_imageAspectRatioAdjust = 2;
			
			// aapt resource value: { 0x7F020013, 0x7F02003E, 0x7F02003F, 0x7F020040, 0x7F020099 }
			public static int[] PagerControl = new int[] {
					2130837523,
					2130837566,
					2130837567,
					2130837568,
					2130837657};
			
			// aapt resource value: 0
			public static int PagerControl_deselectedIndicatorLayout = 0;
			
			// aapt resource value: 1
			public static int PagerControl_offscreenPageLimit = 1;
			
			// aapt resource value: 2
			public static int PagerControl_pageLayout = 2;
			
			// aapt resource value: 3
			public static int PagerControl_pageMargin = 3;
			
			// aapt resource value: 4
			public static int PagerControl_selectedIndicatorLayout = 4;
			
			// aapt resource value: { 0x7F020009, 0x7F02000A, 0x7F02000B, 0x7F02000E }
			public static int[] PreviewControl = new int[] {
					2130837513,
					2130837514,
					2130837515,
					2130837518};
			
			// aapt resource value: 0
			public static int PreviewControl_captureHorizontalScroll = 0;
			
			// aapt resource value: 1
			public static int PreviewControl_childMatchParentHeight = 1;
			
			// aapt resource value: 2
			public static int PreviewControl_childMatchParentWidth = 2;
			
			// aapt resource value: 3
			public static int PreviewControl_containerWeight = 3;
			
			// aapt resource value: { 0x7F020002 }
			public static int[] ProgressControl = new int[] {
					2130837506};
			
			// aapt resource value: 0
			public static int ProgressControl_animation = 0;
			
			// aapt resource value: { 0x7F020006, 0x7F020007, 0x7F020010, 0x7F020026 }
			public static int[] RoundedFrameLayout = new int[] {
					2130837510,
					2130837511,
					2130837520,
					2130837542};
			
			// aapt resource value: 0
			public static int RoundedFrameLayout_border_color = 0;
			
			// aapt resource value: 1
			public static int RoundedFrameLayout_border_width = 1;
			
			// aapt resource value: 2
			public static int RoundedFrameLayout_corner_radius = 2;
			
			// aapt resource value: 3
			public static int RoundedFrameLayout_forceHardwareAccelerationOff = 3;
			
			// aapt resource value: { 0x7F020090, 0x7F020091, 0x7F020092, 0x7F020093, 0x7F020094, 0x7F020095, 0x7F020096, 0x7F020097 }
			public static int[] SegmentedControl = new int[] {
					2130837648,
					2130837649,
					2130837650,
					2130837651,
					2130837652,
					2130837653,
					2130837654,
					2130837655};
			
			// aapt resource value: 0
			public static int SegmentedControl_segmentHorizontalPadding = 0;
			
			// aapt resource value: 1
			public static int SegmentedControl_segmentMaxWidth = 1;
			
			// aapt resource value: 2
			public static int SegmentedControl_segmentMinWidth = 2;
			
			// aapt resource value: 3
			public static int SegmentedControl_segmentSelectedColor = 3;
			
			// aapt resource value: 4
			public static int SegmentedControl_segmentSelectedTextColor = 4;
			
			// aapt resource value: 5
			public static int SegmentedControl_segmentUnSelectedColor = 5;
			
			// aapt resource value: 6
			public static int SegmentedControl_segmentUnSelectedTextColor = 6;
			
			// aapt resource value: 7
			public static int SegmentedControl_segmentVerticalPadding = 7;
			
			// aapt resource value: { 0x7F020008, 0x7F02000D, 0x7F02008D }
			public static int[] SignInButton = new int[] {
					2130837512,
					2130837517,
					2130837645};
			
			// aapt resource value: 0
			public static int SignInButton_buttonSize = 0;
			
			// aapt resource value: 1
			public static int SignInButton_colorScheme = 1;
			
			// aapt resource value: 2
			public static int SignInButton_scopeUris = 2;
			
			// aapt resource value: { 0x7F020005, 0x7F0200A4 }
			public static int[] SubLayoutControl = new int[] {
					2130837509,
					2130837668};
			
			// aapt resource value: 0
			public static int SubLayoutControl_bindingContext = 0;
			
			// aapt resource value: 1
			public static int SubLayoutControl_viewLayout = 1;
			
			// aapt resource value: { 0x7F020012, 0x7F020015 }
			public static int[] TimelineControl = new int[] {
					2130837522,
					2130837525};
			
			// aapt resource value: 0
			public static int TimelineControl_dayFormat = 0;
			
			// aapt resource value: 1
			public static int TimelineControl_direction = 1;
			
			// aapt resource value: { 0x7F0200A0 }
			public static int[] TypeFaceControl = new int[] {
					2130837664};
			
			// aapt resource value: 0
			public static int TypeFaceControl_typeface = 0;
			
			// aapt resource value: { 0x7F0200A2, 0x7F0200A3 }
			public static int[] VideoControl = new int[] {
					2130837666,
					2130837667};
			
			// aapt resource value: 0
			public static int VideoControl_videoQuality = 0;
			
			// aapt resource value: 1
			public static int VideoControl_videoUrl = 1;
			
			// aapt resource value: { 0x7F020003, 0x7F020014, 0x7F020016, 0x7F020017, 0x7F02003B, 0x7F02003C, 0x7F02003D, 0x7F02009A, 0x7F0200A1 }
			public static int[] WebImageControl = new int[] {
					2130837507,
					2130837524,
					2130837526,
					2130837527,
					2130837563,
					2130837564,
					2130837565,
					2130837658,
					2130837665};
			
			// aapt resource value: 0
			public static int WebImageControl_animationResource = 0;
			
			// aapt resource value: 1
			public static int WebImageControl_dimensionMatch = 1;
			
			// aapt resource value: 2
			public static int WebImageControl_fadeIn = 2;
			
			// aapt resource value: 3
			public static int WebImageControl_failed = 3;
			
			// aapt resource value: 4
			public static int WebImageControl_lockDimension = 4;
			
			// aapt resource value: 5
			public static int WebImageControl_messageColor = 5;
			
			// aapt resource value: 6
			public static int WebImageControl_messageSize = 6;
			
			// aapt resource value: 7
			public static int WebImageControl_showSpinner = 7;
			
			// aapt resource value: 8
			public static int WebImageControl_uri = 8;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
		public class Xml {
			
			// aapt resource value: 0x7f0d0000
			public static int xamarin_essentials_fileprovider_file_paths = 2131558400;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
