#pragma warning disable 1591

namespace CalnoTec.Droid.ESS {
	
	
	/// <summary>Resource designer of the employee screens; names the shared project also has keep its values.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f060001
			public static int AvailabilityRequestsWhite = 2131099649;
			
			// aapt resource value: 0x7f060027
			public static int EditIcon = 2131099687;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7F07005D
			public static int end = 2131165277;
			
			// aapt resource value: 0x7f7a001c
			public static int approveButton = 2138701852;
			
			// aapt resource value: 0x7f7a0000
			public static int addIcon = 2138701824;
			
			// aapt resource value: 0x7f7a0001
			public static int allDayLabel = 2138701825;
			
			// aapt resource value: 0x7f7a0002
			public static int allDaySwitch = 2138701826;
			
			// aapt resource value: 0x7f07002b
			public static int cancelButton = 2131165227;
			
			// aapt resource value: 0x7f7a0003
			public static int createClockingText = 2138701827;
			
			// aapt resource value: 0x7f7a001d
			public static int denyButton = 2138701853;
			
			// aapt resource value: 0x7f7a0004
			public static int deleteIcon = 2138701828;
			
			// aapt resource value: 0x7f07005b
			public static int emptyRow = 2131165275;
			
			// aapt resource value: 0x7f07005c
			public static int emptyText = 2131165276;
			
			// aapt resource value: 0x7f7a0005
			public static int endText = 2138701829;
			
			// aapt resource value: 0x7f7a0006
			public static int endcontrollayout = 2138701830;
			
			// aapt resource value: 0x7f7a0007
			public static int fromDateArrow = 2138701831;
			
			// aapt resource value: 0x7f7a0008
			public static int fromDateFrame = 2138701832;
			
			// aapt resource value: 0x7f7a0009
			public static int fromLabel = 2138701833;
			
			// aapt resource value: 0x7f7a000a
			public static int indicator_image = 2138701834;
			
			// aapt resource value: 0x7f7a000b
			public static int itemValueContainer = 2138701835;
			
			// aapt resource value: 0x7f070078
			public static int job = 2131165304;
			
			// aapt resource value: 0x7f7a000c
			public static int jobArrow = 2138701836;
			
			// aapt resource value: 0x7f7a000d
			public static int jobFrame = 2138701837;
			
			// aapt resource value: 0x7f7a000e
			public static int jobLabel = 2138701838;
			
			// aapt resource value: 0x7f070079
			public static int jobRow = 2131165305;
			
			// aapt resource value: 0x7f7a000f
			public static int profiletable = 2138701839;
			
			// aapt resource value: 0x7f7a0010
			public static int punchHistoryLoadingRoot = 2138701840;
			
			// aapt resource value: 0x7f7a001e
			public static int requestsTable = 2138701854;
			
			// aapt resource value: 0x7f0700ac
			public static int requestOffFrame = 2131165356;
			
			// aapt resource value: 0x7f7a0011
			public static int scheduleConstraintsTable = 2138701841;
			
			// aapt resource value: 0x7f7a0012
			public static int scheduleTable = 2138701842;
			
			// aapt resource value: 0x7f0700ba
			public static int scheduleventmyswaproot = 2131165370;
			
			// aapt resource value: 0x7f0700bb
			public static int scheduleventotherswaproot = 2131165371;
			
			// aapt resource value: 0x7f7a0013
			public static int scheduleweekfittedcollection = 2138701843;
			
			// aapt resource value: 0x7f0700c0
			public static int sectionTitle = 2131165376;
			
			// aapt resource value: 0x7f0700cd
			public static int start = 2131165389;
			
			// aapt resource value: 0x7f7a0014
			public static int startText = 2138701844;
			
			// aapt resource value: 0x7f0700d3
			public static int swapShiftFrame = 2131165395;
			
			// aapt resource value: 0x7f7a0015
			public static int text_edit = 2138701845;
			
			// aapt resource value: 0x7f7a0016
			public static int text_readonly = 2138701846;
			
			// aapt resource value: 0x7f0700de
			public static int timeRow = 2131165406;
			
			// aapt resource value: 0x7f7a0017
			public static int timecardtotal = 2138701847;
			
			// aapt resource value: 0x7f7a0018
			public static int toDateArrow = 2138701848;
			
			// aapt resource value: 0x7f7a0019
			public static int toDateFrame = 2138701849;
			
			// aapt resource value: 0x7f7a001a
			public static int toLabel = 2138701850;
			
			// aapt resource value: 0x7f0700f6
			public static int weekDetailControl = 2131165430;
			
			// aapt resource value: 0x7f7a001b
			public static int weeksTable = 2138701851;
			
			// aapt resource value: 0x7f0700f7
			public static int whoelseisworkingframe = 2131165431;
			
			// aapt resource value: 0x7f7a0140
			public static int clockTable = 2138702144;
			
			// aapt resource value: 0x7f7a0141
			public static int clockName = 2138702145;
			
			// aapt resource value: 0x7f7a001f
			public static int jobTable = 2138701855;
			
			// aapt resource value: 0x7f7a0020
			public static int jobName = 2138701856;
			
			// aapt resource value: 0x7f7a0021
			public static int rangeText = 2138701857;
			
			// aapt resource value: 0x7f7a0022
			public static int shiftStartButton = 2138701858;
			
			// aapt resource value: 0x7f7a0023
			public static int shiftEndButton = 2138701859;
			
			// aapt resource value: 0x7f7a0024
			public static int breakStartButton = 2138701860;
			
			// aapt resource value: 0x7f7a0025
			public static int breakEndButton = 2138701861;
			
			// aapt resource value: 0x7f7a0026
			public static int mealStartButton = 2138701862;
			
			// aapt resource value: 0x7f7a0027
			public static int mealEndButton = 2138701863;
			
			// aapt resource value: 0x7f7a0028
			public static int typeButton = 2138701864;
			
			// aapt resource value: 0x7f7a0029
			public static int allDayButton = 2138701865;
			
			// aapt resource value: 0x7f7a002a
			public static int partDayButton = 2138701866;
			
			// aapt resource value: 0x7f7a002b
			public static int fromDateButton = 2138701867;
			
			// aapt resource value: 0x7f7a002c
			public static int fromTimeButton = 2138701868;
			
			// aapt resource value: 0x7f7a002d
			public static int toDateButton = 2138701869;
			
			// aapt resource value: 0x7f7a002e
			public static int toTimeButton = 2138701870;
			
			// aapt resource value: 0x7f7a002f
			public static int commentText = 2138701871;
			
			// aapt resource value: 0x7f7a0030
			public static int errorText = 2138701872;
			
			// aapt resource value: 0x7f7a0031
			public static int raiseButton = 2138701873;
			
			// aapt resource value: 0x7f7a0032
			public static int swapsTable = 2138701874;
			
			// aapt resource value: 0x7f7a0033
			public static int swapEmployee = 2138701875;
			
			// aapt resource value: 0x7f7a0034
			public static int swapShiftStart = 2138701876;
			
			// aapt resource value: 0x7f7a0036
			public static int swapSection = 2138701878;
			
			// aapt resource value: 0x7f7a0037
			public static int saveButton = 2138701879;
			
			// aapt resource value: 0x7f7a0038
			public static int addRequestButton = 2138701880;
			
			// aapt resource value: 0x7f7a0039
			public static int constraintsButton = 2138701881;
			
			// aapt resource value: 0x7f7a0142
			public static int currentStatusTitle = 2138702146;
			
			// aapt resource value: 0x7f7a0143
			public static int currentStatus = 2138702147;
			
			// aapt resource value: 0x7f7a0144
			public static int punchHistoryTable = 2138702148;
			
			// aapt resource value: 0x7f7a0145
			public static int punchType = 2138702149;
			
			// aapt resource value: 0x7f7a0146
			public static int punchTime = 2138702150;
			
			// aapt resource value: 0x7f9214c0
			public static int swapOriginalShift = 2140280000;
			
			// aapt resource value: 0x7f9214c1
			public static int swapOriginalDate = 2140280001;
			
			// aapt resource value: 0x7f9214c2
			public static int swapOriginalTime = 2140280002;
			
			// aapt resource value: 0x7f9214c3
			public static int swapOriginalJob = 2140280003;
			
			// aapt resource value: 0x7f9214c4
			public static int swapRequestedDate = 2140280004;
			
			// aapt resource value: 0x7f9214c5
			public static int swapRequestedTime = 2140280005;
			
			// aapt resource value: 0x7f9214c6
			public static int swapRequestedJob = 2140280006;
			
			// aapt resource value: 0x7f9214c7
			public static int scheduleDayShift = 2140280007;
			
			// aapt resource value: 0x7f9214c8
			public static int timeOffType = 2140280008;
			
			// aapt resource value: 0x7f9214c9
			public static int timeOffStatus = 2140280009;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f7a1105
			public static int CellAvailableShift = 2138706181;
			
			// aapt resource value: 0x7f7a1106
			public static int CellAvailabilityRequest = 2138706182;
			
			// aapt resource value: 0x7f7a1100
			public static int CellEmployeeScheduleRequirementWeekEntry = 2138706176;
			
			// aapt resource value: 0x7f7a1101
			public static int CellEmployeeScheduleRequirementWeekSection = 2138706177;
			
			// aapt resource value: 0x7f7a1102
			public static int CellMyProfileItem = 2138706178;
			
			// aapt resource value: 0x7f7a1103
			public static int CellPunchSchedule = 2138706179;
			
			// aapt resource value: 0x7f7a1104
			public static int CellScheduleDay = 2138706180;
			
			// aapt resource value: 0x7f7a1000
			public static int EmployeeScheduleConstraintsView = 2138705920;
			
			// aapt resource value: 0x7f7a1001
			public static int EmployeeScheduleRequirementsAddView = 2138705921;
			
			// aapt resource value: 0x7f7a1002
			public static int EmployeeScheduleRequirementsAddWeekDetailView = 2138705922;
			
			// aapt resource value: 0x7f7a1003
			public static int EmployeeScheduleRequirementsRequestsView = 2138705923;
			
			// aapt resource value: 0x7f7a1004
			public static int EmployeeScheduleRequirementsView = 2138705924;
			
			// aapt resource value: 0x7f7a1005
			public static int MyProfileEditView = 2138705925;
			
			// aapt resource value: 0x7f7a1006
			public static int MyProfileView = 2138705926;
			
			// aapt resource value: 0x7f7a1007
			public static int MyPunchesView = 2138705927;
			
			// aapt resource value: 0x7f7a1008
			public static int ScheduleWeekView = 2138705928;
			
			// aapt resource value: 0x7f7a1009
			public static int ShiftPickupListView = 2138705929;
			
			// aapt resource value: 0x7f7a100a
			public static int SwapShiftRequestView = 2138705930;
			
			// aapt resource value: 0x7f7a100b
			public static int WhoElseIsWorkingView = 2138705931;
			
			// aapt resource value: 0x7f7a1107
			public static int MyPunchesSelectClockView = 2138706183;
			
			// aapt resource value: 0x7f7a1108
			public static int CellSelectClock = 2138706184;
			
			// aapt resource value: 0x7f7a1109
			public static int CreatePunchSelectJobView = 2138706185;
			
			// aapt resource value: 0x7f7a110a
			public static int CellSelectJob = 2138706186;
			
			// aapt resource value: 0x7f7a110b
			public static int CreatePunchView = 2138706187;
			
			// aapt resource value: 0x7f7a110c
			public static int RaiseHolidayRequestView = 2138706188;
			
			// aapt resource value: 0x7f7a110d
			public static int MyShiftSwapsView = 2138706189;
			
			// aapt resource value: 0x7f7a110e
			public static int CellShiftSwap = 2138706190;
			
			// aapt resource value: 0x7f7a110f
			public static int CellShiftSwapSection = 2138706191;
			
			// aapt resource value: 0x7f7a1140
			public static int CellPunchHistory = 2138706240;
			
			// aapt resource value: 0x7f7a1141
			public static int ScheduleDayView = 2138706241;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f7a2000
			public static int mypunches_createclocking = 2138710016;
			
			// aapt resource value: 0x7f7a2001
			public static int raiserequest_allday = 2138710017;
			
			// aapt resource value: 0x7f7a2002
			public static int raiserequest_comment = 2138710018;
			
			// aapt resource value: 0x7f7a2003
			public static int raiserequest_from = 2138710019;
			
			// aapt resource value: 0x7f7a2004
			public static int raiserequest_partday = 2138710020;
			
			// aapt resource value: 0x7f7a2005
			public static int raiserequest_to = 2138710021;
			
			// aapt resource value: 0x7f7a2006
			public static int raiserequest_type = 2138710022;
			
			// aapt resource value: 0x7f7a2007
			public static int myprofile_save = 2138710023;
			
			// aapt resource value: 0x7f7a2008
			public static int myavailability_request = 2138710024;
			
			// aapt resource value: 0x7f7a2009
			public static int myavailability_constraints = 2138710025;
			
			// aapt resource value: 0x7f7a200a
			public static int myavailability_submit = 2138710026;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
