#pragma warning disable 1591

namespace CalnoTec.Droid.MGR {
	
	
	/// <summary>Resource designer of the site manager screens; names the shared project (015) also has keep its values.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}
		
		public class Color {
			
			// aapt resource value: 0x7f040000
			public static int approved_holiday = 2130968576;
			
			// aapt resource value: 0x7f040002
			public static int black = 2130968578;
			
			// aapt resource value: 0x7f040026
			public static int denied_holiday = 2130968614;
			
			// aapt resource value: 0x7f7e1000
			public static int gloodoo_light_blue = 2138968064;
			
			// aapt resource value: 0x7f04002a
			public static int lightPink = 2130968618;
			
			// aapt resource value: 0x7f040033
			public static int red = 2130968627;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f7e2000
			public static int employee_details_header_bottom_seperator_height = 2138972160;
			
			// aapt resource value: 0x7f7e2001
			public static int employee_details_row_height = 2138972161;
			
			// aapt resource value: 0x7f7e2002
			public static int header_text_size = 2138972162;
			
			// aapt resource value: 0x7f7e2003
			public static int keyvalue_row_height = 2138972163;
			
			// aapt resource value: 0x7f05003a
			public static int schedule_search_view_cell_height = 2131034170;
			
			// aapt resource value: 0x7f7e2004
			public static int section_title_height = 2138972164;
			
			// aapt resource value: 0x7f050044
			public static int warning_container_width = 2131034180;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f7e3000
			public static int Acknowledge_Off = 2138976256;
			
			// aapt resource value: 0x7f7e3001
			public static int Acknowledge_On = 2138976257;
			
			// aapt resource value: 0x7f060003
			public static int Calendar = 2131099651;
			
			// aapt resource value: 0x7f7e3002
			public static int CancelTimeOff = 2138976258;
			
			// aapt resource value: 0x7f7e3003
			public static int IconFilterActive = 2138976259;
			
			// aapt resource value: 0x7f7e3004
			public static int IconFilterInactive = 2138976260;
			
			// aapt resource value: 0x7f7e3005
			public static int IconPELDAVIKFilterActive = 2138976261;
			
			// aapt resource value: 0x7f7e3006
			public static int IconPELDAVIKFilterInactive = 2138976262;
			
			// aapt resource value: 0x7f060065
			public static int StoreLocationPin = 2131099749;
			
			// aapt resource value: 0x7f060068
			public static int TickSubmitButton = 2131099752;
			
			// aapt resource value: 0x7f7e3007
			public static int WarningIconEmpty = 2138976263;
			
			// aapt resource value: 0x7f7e3008
			public static int WarningOutline = 2138976264;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f7e4000
			public static int ActualTime = 2138980352;
			
			// aapt resource value: 0x7f7e4001
			public static int addIcon = 2138980353;
			
			// aapt resource value: 0x7f7e4002
			public static int addImage = 2138980354;
			
			// aapt resource value: 0x7f7e4003
			public static int addImageInvalid = 2138980355;
			
			// aapt resource value: 0x7f7e4004
			public static int allDaySwitch = 2138980356;
			
			// aapt resource value: 0x7f7e4005
			public static int availableemployeeslist = 2138980357;
			
			// aapt resource value: 0x7f070016
			public static int background = 2131165206;
			
			// aapt resource value: 0x7f7e4006
			public static int button = 2138980358;
			
			// aapt resource value: 0x7f7e4007
			public static int calendarView = 2138980359;
			
			// aapt resource value: 0x7f7e4008
			public static int categoriesdetaillist = 2138980360;
			
			// aapt resource value: 0x7f7e4009
			public static int categorieslist = 2138980361;
			
			// aapt resource value: 0x7f07002f
			public static int cellContainer = 2131165231;
			
			// aapt resource value: 0x7f7e400a
			public static int CellMajorException = 2138980362;
			
			// aapt resource value: 0x7f7e400b
			public static int CellMinorException = 2138980363;
			
			// aapt resource value: 0x7f7e400c
			public static int change = 2138980364;
			
			// aapt resource value: 0x7f7e400d
			public static int changeHeader = 2138980365;
			
			// aapt resource value: 0x7f7e400e
			public static int comment = 2138980366;
			
			// aapt resource value: 0x7f7e400f
			public static int coverageExceptionFilterSwitch = 2138980367;
			
			// aapt resource value: 0x7f7e4010
			public static int date = 2138980368;
			
			// aapt resource value: 0x7f7e4011
			public static int dateHeader = 2138980369;
			
			// aapt resource value: 0x7f7e4012
			public static int daysTable = 2138980370;
			
			// aapt resource value: 0x7f7e4013
			public static int deleteIcon = 2138980371;
			
			// aapt resource value: 0x7f7e4014
			public static int demandTable = 2138980372;
			
			// aapt resource value: 0x7f7e4015
			public static int departmentbutton = 2138980373;
			
			// aapt resource value: 0x7f7e4016
			public static int detailsschedulerequirementsbutton = 2138980374;
			
			// aapt resource value: 0x7f7e4017
			public static int detailstimeoffbutton = 2138980375;
			
			// aapt resource value: 0x7f7e4018
			public static int durationLabel = 2138980376;
			
			// aapt resource value: 0x7f7e4019
			public static int employee = 2138980377;
			
			// aapt resource value: 0x7f7e401a
			public static int employeeContactInformationContainer = 2138980378;
			
			// aapt resource value: 0x7f7e401b
			public static int employeeDetails = 2138980379;
			
			// aapt resource value: 0x7f7e401c
			public static int employeedetailsjoblist = 2138980380;
			
			// aapt resource value: 0x7f7e401d
			public static int employeeHeader = 2138980381;
			
			// aapt resource value: 0x7f7e401e
			public static int employeeInfoContainer = 2138980382;
			
			// aapt resource value: 0x7f7e401f
			public static int employeeInfoLabel = 2138980383;
			
			// aapt resource value: 0x7f07005b
			public static int emptyRow = 2131165275;
			
			// aapt resource value: 0x7f7e4020
			public static int endbutton = 2138980384;
			
			// aapt resource value: 0x7f7e4021
			public static int endcontrollayout = 2138980385;
			
			// aapt resource value: 0x7f7e4022
			public static int endtimepicker = 2138980386;
			
			// aapt resource value: 0x7f7e4023
			public static int exceptionFilterSwitch = 2138980387;
			
			// aapt resource value: 0x7f7e4024
			public static int fixedshiftborder = 2138980388;
			
			// aapt resource value: 0x7f7e4025
			public static int fromDateFrame = 2138980389;
			
			// aapt resource value: 0x7f7e4026
			public static int fromDateText = 2138980390;
			
			// aapt resource value: 0x7f7e4027
			public static int fromLabel = 2138980391;
			
			// aapt resource value: 0x7f07006c
			public static int header = 2131165292;
			
			// aapt resource value: 0x7f7e4028
			public static int jobbutton = 2138980392;
			
			// aapt resource value: 0x7f7e4029
			public static int jobFrame = 2138980393;
			
			// aapt resource value: 0x7f070079
			public static int jobRow = 2131165305;
			
			// aapt resource value: 0x7f7e402a
			public static int jobs_vertical_layout = 2138980394;
			
			// aapt resource value: 0x7f7e402b
			public static int jobsTable = 2138980395;
			
			// aapt resource value: 0x7f7e402c
			public static int kpibackground = 2138980396;
			
			// aapt resource value: 0x7f7e402d
			public static int kpitable = 2138980397;
			
			// aapt resource value: 0x7f7e402e
			public static int kpititle = 2138980398;
			
			// aapt resource value: 0x7f7e402f
			public static int loadingRoot = 2138980399;
			
			// aapt resource value: 0x7f7e4030
			public static int majorexceptionscollection = 2138980400;
			
			// aapt resource value: 0x7f7e4031
			public static int MatchButton = 2138980401;
			
			// aapt resource value: 0x7f7e4032
			public static int metrictable = 2138980402;
			
			// aapt resource value: 0x7f7e4033
			public static int minorexceptionsbutton = 2138980403;
			
			// aapt resource value: 0x7f7e4034
			public static int minorexceptionscollection = 2138980404;
			
			// aapt resource value: 0x7f7e4035
			public static int minorwarningicon = 2138980405;
			
			// aapt resource value: 0x7f7e4036
			public static int name = 2138980406;
			
			// aapt resource value: 0x7f7e4037
			public static int payadjustmentamount = 2138980407;
			
			// aapt resource value: 0x7f7e4038
			public static int payadjustmentamountvalue = 2138980408;
			
			// aapt resource value: 0x7f7e4039
			public static int payadjustments = 2138980409;
			
			// aapt resource value: 0x7f7e403a
			public static int payadjustmentsvalue = 2138980410;
			
			// aapt resource value: 0x7f7e403b
			public static int punch_time = 2138980411;
			
			// aapt resource value: 0x7f7e403c
			public static int punchadjustments = 2138980412;
			
			// aapt resource value: 0x7f7e403d
			public static int punchadjustmentsvalue = 2138980413;
			
			// aapt resource value: 0x7f7e403e
			public static int punchexceptions = 2138980414;
			
			// aapt resource value: 0x7f7e403f
			public static int punchexceptionsvalue = 2138980415;
			
			// aapt resource value: 0x7f7e4040
			public static int PunchTable = 2138980416;
			
			// aapt resource value: 0x7f7e4041
			public static int PunchType = 2138980417;
			
			// aapt resource value: 0x7f7e4042
			public static int reasonHeader = 2138980418;
			
			// aapt resource value: 0x7f7e4043
			public static int reporttable = 2138980419;
			
			// aapt resource value: 0x7f7e4044
			public static int requestTable = 2138980420;
			
			// aapt resource value: 0x7f7e4045
			public static int saveButton = 2138980421;
			
			// aapt resource value: 0x7f7e4046
			public static int schedule_accuracy = 2138980422;
			
			// aapt resource value: 0x7f7e4047
			public static int schedule_coverage = 2138980423;
			
			// aapt resource value: 0x7f7e4048
			public static int scheduleaccuracy = 2138980424;
			
			// aapt resource value: 0x7f7e4049
			public static int scheduleaccuracyvalue = 2138980425;
			
			// aapt resource value: 0x7f7e404a
			public static int scheduleConstraintsTable = 2138980426;
			
			// aapt resource value: 0x7f7e404b
			public static int ScheduledTime = 2138980427;
			
			// aapt resource value: 0x7f7e404c
			public static int scheduleedits = 2138980428;
			
			// aapt resource value: 0x7f7e404d
			public static int scheduleeditsvalue = 2138980429;
			
			// aapt resource value: 0x7f0700b4
			public static int scheduleSearchView = 2131165364;
			
			// aapt resource value: 0x7f7e404e
			public static int scheduleTable = 2138980430;
			
			// aapt resource value: 0x7f7e404f
			public static int scheduleweekfittedcollection = 2138980431;
			
			// aapt resource value: 0x7f0700c0
			public static int sectionTitle = 2131165376;
			
			// aapt resource value: 0x7f7e4050
			public static int selectReasonButton = 2138980432;
			
			// aapt resource value: 0x7f7e4051
			public static int separatorOne = 2138980433;
			
			// aapt resource value: 0x7f7e4052
			public static int separatorTwo = 2138980434;
			
			// aapt resource value: 0x7f7e4053
			public static int seperator = 2138980435;
			
			// aapt resource value: 0x7f7e4054
			public static int shift_duration = 2138980436;
			
			// aapt resource value: 0x7f7e4055
			public static int shift_items_collection = 2138980437;
			
			// aapt resource value: 0x7f7e4056
			public static int shift_job_name = 2138980438;
			
			// aapt resource value: 0x7f7e4057
			public static int shift_job_time = 2138980439;
			
			// aapt resource value: 0x7f7e4058
			public static int shift_section_title = 2138980440;
			
			// aapt resource value: 0x7f7e4059
			public static int shift_time = 2138980441;
			
			// aapt resource value: 0x7f7e405a
			public static int shiftDurationContent = 2138980442;
			
			// aapt resource value: 0x7f7e405b
			public static int shiftDurationLabel = 2138980443;
			
			// aapt resource value: 0x7f7e405c
			public static int shiftInfoLabel = 2138980444;
			
			// aapt resource value: 0x7f7e405d
			public static int sortableTable = 2138980445;
			
			// aapt resource value: 0x7f7e405e
			public static int startbutton = 2138980446;
			
			// aapt resource value: 0x7f7e405f
			public static int starttimepicker = 2138980447;
			
			// aapt resource value: 0x7f7e4060
			public static int swipeRefreshLayout = 2138980448;
			
			// aapt resource value: 0x7f7e4061
			public static int tabs = 2138980449;
			
			// aapt resource value: 0x7f7e4062
			public static int thresholdDetails = 2138980450;
			
			// aapt resource value: 0x7f7e4063
			public static int thresholdDetailsHeader = 2138980451;
			
			// aapt resource value: 0x7f7e4064
			public static int thresholdType = 2138980452;
			
			// aapt resource value: 0x7f7e4065
			public static int thresholdTypeHeader = 2138980453;
			
			// aapt resource value: 0x7f7e4066
			public static int timecardtable = 2138980454;
			
			// aapt resource value: 0x7f0700de
			public static int timeRow = 2131165406;
			
			// aapt resource value: 0x7f0700e7
			public static int title = 2131165415;
			
			// aapt resource value: 0x7f7e4067
			public static int toDateFrame = 2138980455;
			
			// aapt resource value: 0x7f7e4068
			public static int toDateText = 2138980456;
			
			// aapt resource value: 0x7f7e4069
			public static int toLabel = 2138980457;
			
			// aapt resource value: 0x7f7e406a
			public static int totalpay = 2138980458;
			
			// aapt resource value: 0x7f7e406b
			public static int unfilledshiftslist = 2138980459;
			
			// aapt resource value: 0x7f7e406c
			public static int unfilledShiftsTable = 2138980460;
			
			// aapt resource value: 0x7f7e406d
			public static int unpairedpuncheslabel = 2138980461;
			
			// aapt resource value: 0x7f7e406e
			public static int unpairedpunchesvalue = 2138980462;
			
			// aapt resource value: 0x7f7e406f
			public static int value = 2138980463;
			
			// aapt resource value: 0x7f7e4070
			public static int warning_container = 2138980464;
			
			// aapt resource value: 0x7f7e4071
			public static int warning_count = 2138980465;
			
			// aapt resource value: 0x7f7e4072
			public static int warning_image = 2138980466;
			
			// aapt resource value: 0x7f0700f6
			public static int weekDetailControl = 2131165430;
			
			// aapt resource value: 0x7f7e4073
			public static int weekDetailControlThing = 2138980467;
			
			// aapt resource value: 0x7f7e4074
			public static int weeksTable = 2138980468;
			
			// aapt resource value: 0x7f7e4076
			public static int torDates = 2138980470;
			
			// aapt resource value: 0x7f7e4077
			public static int torType = 2138980471;
			
			// aapt resource value: 0x7f7e4078
			public static int torComment = 2138980472;
			
			// aapt resource value: 0x7f7e4079
			public static int torCommentButton = 2138980473;
			
			// aapt resource value: 0x7f7e407a
			public static int torApproveButton = 2138980474;
			
			// aapt resource value: 0x7f7e407b
			public static int torDenyButton = 2138980475;
			
			// aapt resource value: 0x7f7e407c
			public static int filterOptions = 2138980476;
			
			// aapt resource value: 0x7f7e407d
			public static int filterSelected = 2138980477;
			
			// aapt resource value: 0x7f7e407e
			public static int filterApplyButton = 2138980478;
			
			// aapt resource value: 0x7f7e407f
			public static int detailsjobsbutton = 2138980479;
			
			// aapt resource value: 0x7f7e4080
			public static int detailsschedulebutton = 2138980480;
			
			// aapt resource value: 0x7f7e4081
			public static int fillShiftButton = 2138980481;
			
			// aapt resource value: 0x7f7e4082
			public static int detailsName = 2138980482;
			
			// aapt resource value: 0x7f7e4083
			public static int detailsBirthDate = 2138980483;
			
			// aapt resource value: 0x7f7e4084
			public static int detailsEmail = 2138980484;
			
			// aapt resource value: 0x7f7e4085
			public static int detailsCellPhone = 2138980485;
			
			// aapt resource value: 0x7f7e4086
			public static int detailsHomePhone = 2138980486;
			
			// aapt resource value: 0x7f7e4087
			public static int detailsAddress = 2138980487;
			
			// aapt resource value: 0x7f7e4088
			public static int keyValueKey = 2138980488;
			
			// aapt resource value: 0x7f7e4089
			public static int keyValueValue = 2138980489;
			
			// aapt resource value: 0x7f7e408a
			public static int emptyText = 2138980490;
			
			// aapt resource value: 0x7f7e408b
			public static int commentSubmitButton = 2138980491;
			
			// aapt resource value: 0x7f7e408c
			public static int approvalsPendingButton = 2138980492;
			
			// aapt resource value: 0x7f7e408d
			public static int approvalsHistoryButton = 2138980493;
			
			// aapt resource value: 0x7f7e408e
			public static int approvalSummary = 2138980494;
			
			// aapt resource value: 0x7f923bd0
			public static int majorexceptionstext = 2140290000;
			
			// aapt resource value: 0x7f923bd1
			public static int minorexceptionstext = 2140290001;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f7e5000
			public static int AddSecondaryJobView = 2138984448;
			
			// aapt resource value: 0x7f7e5001
			public static int AddShiftDetailView = 2138984449;
			
			// aapt resource value: 0x7f7e5002
			public static int BaseManagerWeeklyReportView = 2138984450;
			
			// aapt resource value: 0x7f09000a
			public static int BaseWebView = 2131296266;
			
			// aapt resource value: 0x7f7e5003
			public static int CellKPIData = 2138984451;
			
			// aapt resource value: 0x7f7e5004
			public static int CellMetricEntry = 2138984452;
			
			// aapt resource value: 0x7f7e5005
			public static int CellMetricReport = 2138984453;
			
			// aapt resource value: 0x7f090017
			public static int CellScheduleEventBreak = 2131296279;
			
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
			
			// aapt resource value: 0x7f090023
			public static int CellSearchViewLayout = 2131296291;
			
			// aapt resource value: 0x7f7e5006
			public static int CellSortableManagerTORCell = 2138984454;
			
			// aapt resource value: 0x7f090025
			public static int CellSortableSectionData = 2131296293;
			
			// aapt resource value: 0x7f7e5007
			public static int FilterSelectionView = 2138984455;
			
			// aapt resource value: 0x7f7e5008
			public static int ManagerApprovalDetailsView = 2138984456;
			
			// aapt resource value: 0x7f7e5009
			public static int ManagerApprovalsView = 2138984457;
			
			// aapt resource value: 0x7f7e500a
			public static int ManagerAvailabilityApprovalDetailsView = 2138984458;
			
			// aapt resource value: 0x7f7e500b
			public static int ManagerAvailabilityApprovalWeekDetailView = 2138984459;
			
			// aapt resource value: 0x7f7e500c
			public static int ManagerAvailableEmployeesView = 2138984460;
			
			// aapt resource value: 0x7f7e500d
			public static int ManagerDailyOverviewView = 2138984461;
			
			// aapt resource value: 0x7f7e500e
			public static int ManagerEditPunchCell = 2138984462;
			
			// aapt resource value: 0x7f7e500f
			public static int ManagerEditPunchesView = 2138984463;
			
			// aapt resource value: 0x7f7e5010
			public static int ManagerEmployeeDetailsJobListView = 2138984464;
			
			// aapt resource value: 0x7f7e5011
			public static int ManagerEmployeeDetailsView = 2138984465;
			
			// aapt resource value: 0x7f7e5012
			public static int ManagerEmployeeHolidayDetailsView = 2138984466;
			
			// aapt resource value: 0x7f7e5013
			public static int ManagerEmployeeScheduleConstraintsView = 2138984467;
			
			// aapt resource value: 0x7f7e5014
			public static int ManagerEmployeeScheduleDayView = 2138984468;
			
			// aapt resource value: 0x7f7e5015
			public static int ManagerEmployeeScheduleMonthView = 2138984469;
			
			// aapt resource value: 0x7f7e5016
			public static int ManagerEmployeeScheduleRequirementsDetailsView = 2138984470;
			
			// aapt resource value: 0x7f7e5017
			public static int ManagerEmployeeScheduleRequirementsView = 2138984471;
			
			// aapt resource value: 0x7f7e5018
			public static int ManagerEmployeeScheduleRequirementWeekDetailView = 2138984472;
			
			// aapt resource value: 0x7f7e5019
			public static int ManagerEmployeeScheduleRequirementWeekEntryReadOnlyCell = 2138984473;
			
			// aapt resource value: 0x7f7e501a
			public static int ManagerEmployeeScheduleRequirementWeekSectionReadOnlyCell = 2138984474;
			
			// aapt resource value: 0x7f7e501b
			public static int ManagerEmployeeScheduleWeekView = 2138984475;
			
			// aapt resource value: 0x7f7e501c
			public static int ManagerFillShiftView = 2138984476;
			
			// aapt resource value: 0x7f7e501d
			public static int ManagerKPIOverviewView = 2138984477;
			
			// aapt resource value: 0x7f7e501e
			public static int ManagerMyTeamView = 2138984478;
			
			// aapt resource value: 0x7f7e501f
			public static int ManagerPaySummaryCategoryDetailsView = 2138984479;
			
			// aapt resource value: 0x7f7e5020
			public static int ManagerPaySummaryView = 2138984480;
			
			// aapt resource value: 0x7f7e5021
			public static int ManagerPunchExceptionsView = 2138984481;
			
			// aapt resource value: 0x7f7e5022
			public static int ManagerScheduleView = 2138984482;
			
			// aapt resource value: 0x7f7e5023
			public static int ManagerShiftItemCell = 2138984483;
			
			// aapt resource value: 0x7f7e5024
			public static int ManagerShiftItemHeaderCell = 2138984484;
			
			// aapt resource value: 0x7f7e5025
			public static int ManagerTimecardSummaryView = 2138984485;
			
			// aapt resource value: 0x7f7e5026
			public static int ManagerTimeOffAddCommentView = 2138984486;
			
			// aapt resource value: 0x7f7e5027
			public static int ManagerTimeOffDetailsView = 2138984487;
			
			// aapt resource value: 0x7f7e5028
			public static int ManagerTimeOffInfoView = 2138984488;
			
			// aapt resource value: 0x7f7e5029
			public static int ManagerTimeOffView = 2138984489;
			
			// aapt resource value: 0x7f7e502a
			public static int ManagerUnfilledShiftsFilteredView = 2138984490;
			
			// aapt resource value: 0x7f7e502b
			public static int ManagerUnfilledShiftsView = 2138984491;
			
			// aapt resource value: 0x7f7e502c
			public static int ManagerWeeklyOverviewView = 2138984492;
			
			// aapt resource value: 0x7f7e502d
			public static int PELDAVIKFilterGroupView = 2138984493;
			
			// aapt resource value: 0x7f7e502e
			public static int PenaltyThresholdView = 2138984494;
			
			// aapt resource value: 0x7f7e502f
			public static int ScheduleRequirementWeekCell = 2138984495;
			
			// aapt resource value: 0x7f7e5030
			public static int ScheduleRequirementWeekEntryCell = 2138984496;
			
			// aapt resource value: 0x7f7e5031
			public static int ScheduleRequirementWeekSectionCell = 2138984497;
			
			// aapt resource value: 0x7f7e5032
			public static int ShiftCellColumn = 2138984498;
			
			// aapt resource value: 0x7f7e5033
			public static int ShiftTimeView = 2138984499;
			
			// aapt resource value: 0x7f7e5034
			public static int ShiftTypeView = 2138984500;
			
			// aapt resource value: 0x7f7e5035
			public static int ShiftView = 2138984501;
			
			// aapt resource value: 0x7f7e5036
			public static int CellKeyValue = 2138984502;
			
			// aapt resource value: 0x7f7e5037
			public static int CellKeyValueSection = 2138984503;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f0a0041
			public static int app_font_light = 2131361857;
			
			// aapt resource value: 0x7f7e6000
			public static int timeoff_add_comment = 2138988544;
			
			// aapt resource value: 0x7f7e6001
			public static int timeoff_approve = 2138988545;
			
			// aapt resource value: 0x7f7e6002
			public static int timeoff_deny = 2138988546;
			
			// aapt resource value: 0x7f7e6003
			public static int filter_apply = 2138988547;
			
			// aapt resource value: 0x7f7e6004
			public static int manager_employee_details_jobs = 2138988548;
			
			// aapt resource value: 0x7f7e6005
			public static int manager_employee_details_schedule = 2138988549;
			
			// aapt resource value: 0x7f7e6006
			public static int manager_fill_shift = 2138988550;
			
			// aapt resource value: 0x7f7e6007
			public static int manager_employee_details_personal = 2138988551;
			
			// aapt resource value: 0x7f7e6008
			public static int manager_employee_details_contact = 2138988552;
			
			// aapt resource value: 0x7f7e6009
			public static int approvals_pending = 2138988553;
			
			// aapt resource value: 0x7f7e600a
			public static int approvals_history = 2138988554;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
