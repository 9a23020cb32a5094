/*
 * Data types for schedule data carried as JSON through Newtonsoft.Json: PELDAVIKScheduleData is
 * the root, holding employees, jobs, rules, business unit settings and unfilled shifts, and the
 * other types describe shifts, constraints, allocations and punches. Most members are plain
 * properties mapped by name. PELDAVIKScheduleConstraints and its DailyConstraint first capture
 * some members as extension data. Once deserialization finishes, they copy those values into
 * JsonIgnore'd properties, accepting either a bare number or an object that wraps it. GetShift
 * looks up a shift by employee ID and shift ID.
 */
using PELDAVIK.WFM.API.Common.ResponseBody;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace PELDAVIK.WFM.API
{
	#region Types

	#region Schedule

	public class PELDAVIKAvailableEmployeeData
	{
		public int EmployeeID { get; set; }
		public int PrimaryJobID { get; set; }
		public string HomeSiteName { get; set; }
		/// <summary>
		/// A float, unlike the decimal hour values elsewhere in this file.
		/// </summary>
		public float ScheduledHours { get; set; }
	}

	public class PELDAVIKBusinessUnitSettings
	{
		public int BUID { get; set; }
		public DateTime? BusinessDate { get; set; }
		/// <summary>
		/// Computed on every read from LocalBusinessUnitTime by the DateTimeOffset(DateTime)
		/// constructor. A UTC Kind gives a zero offset; any other Kind takes the offset of the
		/// machine's local time zone, not the business unit's. JsonIgnore keeps it out of the JSON.
		/// </summary>
		[JsonIgnore]
		public DateTimeOffset BusinessUnitOffset { get { return new DateTimeOffset(this.LocalBusinessUnitTime); } }
		public bool CanEditPastShifts { get; set; }
		public int FirstDayOfWeekID { get; set; }
		public bool IsBreakPaid { get; set; }
		public bool IsMealPaid { get; set; }
		public int LaborStartTimeMinutes { get; set; }
		public DateTime LastPayEngineTimestamp { get; set; }
		public DateTime LocalBusinessUnitTime { get; set; }
		public short? UnpairedPunchThreshold { get; set; }
		public bool UseDayCut { get; set; }
		public DateTime? LatestScheduleManualPostedTimestamp { get; set; }
	}

	/// <summary>
	/// EmployeeFromID is the only member declared here that is not nullable, so it is always
	/// serialized, as 0 when unset; every other member here may stay null.
	/// </summary>
	public class PELDAVIKChangeCommand : PELDAVIKBaseChangeCommand
	{
		public string __TYPE { get; set; }
		public int? SiteID { get; set; }
		public int? ShiftID { get; set; }
		public int? ScheduledJobID { get; set; }
		public DateTime? ResultingStart { get; set; }
		public DateTime? ResultingEnd { get; set; }
		public int? JobID { get; set; }
		public string JobName { get; set; }
		public int EmployeeFromID { get; set; }
		public int? EmployeeToID { get; set; }
		public int? ShiftDetailID { get; set; }
		public int? WarningType { get; set; }
		public int? RoleID { get; set; }
		public string RoleName { get; set; }
		public DateTime? BusinessDate { get; set; }
		public DateTime? WeekStartDate { get; set; }
		public decimal? Value { get; set; }
		public string MetricID { get; set; }
		public string ForecastGroupID { get; set; }
		public int? SwapID { get; set; }
		public int? SwappeeShiftID { get; set; }
		public bool? isApprove { get; set; }
		public string Position { get; set; }
	}

	public class PELDAVIKCustomJob
	{
		public int ID { get; set; }
		public string Name { get; set; }
	}

	public class PELDAVIKCustomRole
	{
		public int ID { get; set; }
		public string Name { get; set; }
	}

	/// <summary>
	/// None of these lists is initialized in this type, so each one is null unless the JSON or the
	/// caller supplies it.
	/// </summary>
	public class PELDAVIKScheduleEmployee
	{
		public List<PELDAVIKEmployeeAttribute> Attributes { get; set; }
		public string BadgeNumber { get; set; }
		public DateTime BirthDate { get; set; }
		public List<PELDAVIKEmployeeAssignedJob> CanWorkJobs { get; set; }
		public List<PELDAVIKWarning> DailyWarnings { get; set; }
		public int EmployeeID { get; set; }
		public string FullName { get; set; }
		public int? HomeBusinessUnitID { get; set; }
		public bool IsBorrowed { get; set; }
		public bool IsMinor { get; set; }
		public int? LWeekConsecDays { get; set; }
		public PELDAVIKMinorRule MinorRule { get; set; }
		public int? NWeekConsecDays { get; set; }
		public List<PELDAVIKRole> RestrictedRoles { get; set; }
		public PELDAVIKScheduleConstraints ScheduleConstraints { get; set; }
		public int? ScheduleRuleID { get; set; }
		public int SeniorityOrder { get; set; }
		public List<PELDAVIKShift> Shifts { get; set; }
		public List<PELDAVIKWarning> WeeklyWarnings { get; set; }

        public List<PELDAVIKSiteManagerScheduledTimeOff> TimeOffRequestDetails { get; set; }       
    }

    public class PELDAVIKSiteManagerScheduledTimeOff
    {
        /// <summary>
        /// Employee scheduled night/day if IsFullDayTimeOff is true
        /// </summary>
        public DateTime? CalendarDate { get; set; }

        public bool IsFullDayTimeOff { get; set; }

        public int ID { get; set; }

        public string TimeOffReason { get; set; }

        /// <summary>
        /// Time off start date-time
        /// </summary>
        public DateTime? Start { get; set; }

        /// <summary>
        /// Time off end date-time
        /// </summary>
        public DateTime? End { get; set; }
    }

    public class PELDAVIKEmployeeAssignedJob
	{
		/// <summary>
		/// End may be null, while Start always holds a value.
		/// </summary>
		public DateTime? End { get; set; }
		public bool IsPrimary { get; set; }
		public int? JobID { get; set; }
		public float Rate { get; set; }
		public DateTime Start { get; set; }
	}

	public class PELDAVIKInterval
	{
		/// <summary>
		/// Codes for the Type property below. Type is a plain string and is never checked against
		/// these four codes.
		/// </summary>
		public const string MinorUnavailabilityType = "m";
		public const string GeneralUnavailabilityType = "u";
		public const string TimeOffUnavailabilityType = "t";
		public const string EmployeeInactiveUnavailabilityType = "i";

		public DateTime End { get; set; }
		public DateTime Start { get; set; }
		public string Type { get; set; }

		/// <summary>
		/// JsonIgnore means it is never read from or written to JSON, so only code sets it.
		/// </summary>
		[JsonIgnore]
		public string TimeOffType { get; set; }
	}

	public class PELDAVIKJob
	{
		public List<PELDAVIKRole> CanWorkRoles { get; set; }
		public decimal? DefaultShiftLength { get; set; }
		public int DepartmentID { get; set; }
		public string DepartmentName { get; set; }
		public string JobColor { get; set; }
		public int JobID { get; set; }
		public string JobName { get; set; }
		public int? PrimaryRoleID { get; set; }
		public int WorkgroupID { get; set; }
	}

	public class PELDAVIKJobAssignment
	{
		public int ScheduledJobID { get; set; }
		public string PunchCode { get; set; }
		public DateTime Start { get; set; }
		public DateTime End { get; set; }
		public string JobColor { get; set; }
		public int JobID { get; set; }
		public string JobName { get; set; }
		public List<PELDAVIKShiftDetail> Breaks { get; set; }
		public List<PELDAVIKShiftDetail> Meals { get; set; }
		public List<PELDAVIKShiftDetail> Roles { get; set; }

		/// <summary>
		/// True when End's time of day is exactly 00:00:00 to the second, whatever the date.
		/// Milliseconds are ignored, so 00:00:00.500 counts while 23:59:59 does not. JsonIgnore
		/// keeps it out of the JSON.
		/// </summary>
		[JsonIgnore]
		public bool EndsAtMidnight
		{
			get
			{
				return this.End.TimeOfDay.Hours == 0
					   && this.End.TimeOfDay.Minutes == 0
					   && this.End.TimeOfDay.Seconds == 0;
			}
		}
	}

	public class PELDAVIKMinorRule
	{
		public string Name { get; set; }
		public int MaximumYearsOld { get; set; }
		public int MinimumYearsOld { get; set; }
		public string Code { get; set; }
	}

	public class PELDAVIKRole
	{
		public int RoleID { get; set; }
		public string RoleName { get; set; }
	}

	public class PELDAVIKRoleAssignment : PELDAVIKShiftDetail
	{
		/// <summary>
		/// Without this constructor, the only way to build the type would need a shift detail.
		/// </summary>
		public PELDAVIKRoleAssignment()
		{
		}
		/// <summary>
		/// Copies exactly these eight members from the given detail; any member not assigned below
		/// keeps its default. A null argument throws NullReferenceException on the first read.
		/// </summary>
		public PELDAVIKRoleAssignment( PELDAVIKShiftDetail fromShiftDetail )
		{
			PunchCodeCase = fromShiftDetail.PunchCodeCase;
			PunchCode = fromShiftDetail.PunchCode;
			RoleID = fromShiftDetail.RoleID;
			RoleName = fromShiftDetail.RoleName;
			Start = fromShiftDetail.Start;
			End = fromShiftDetail.End;
			ShiftDetailID = fromShiftDetail.ShiftDetailID;
			ScheduledJobID = fromShiftDetail.ScheduledJobID;
		}
	}

	public class PELDAVIKScheduleAllocation
	{
		public DateTime? EndTime { get; set; }
		public DateTime? StartTime { get; set; }
		public int BreakDuration { get; set; }
		public int BreakDurationPaid { get; set; }
		public int BreakMinTimeAfterShiftStart { get; set; }
		public int BreakMinTimeBeforeShiftEnd { get; set; }
		public int MealDuration { get; set; }
		public int MealDurationPaid { get; set; }
		public int MealMinTimeAfterShiftStart { get; set; }
		public int MealMinTimeBeforeShiftEnd { get; set; }
		public int MinTimeAfterShiftStart { get; set; }
		public int MinTimeBeforeShiftEnd { get; set; }
		public int NumberOfBreaks { get; set; }
		public int NumberOfMeals { get; set; }
		public int TimeBetweenBreaks { get; set; }
		public decimal ShiftDuration { get; set; }
		public List<PELDAVIKScheduleAllocationOverride> Overrides { get; set; }

		/// <summary>
		/// Creates Overrides as an empty list, so a new instance, or one whose JSON omits
		/// Overrides, never holds null there.
		/// </summary>
		public PELDAVIKScheduleAllocation()
		{
			this.Overrides = new List<PELDAVIKScheduleAllocationOverride>();
		}
	}

	public class PELDAVIKScheduleAllocationOverride
	{
		public int? ScheduleAllocationID { get; set; }
		/// <summary>
		/// These are TimeSpan values, unlike the DateTime? StartTime and EndTime on
		/// PELDAVIKScheduleAllocation.
		/// </summary>
		public TimeSpan? EndTime { get; set; }
		public TimeSpan? StartTime { get; set; }
		public int BreakDuration { get; set; }
		public int MealDuration { get; set; }
		public int? ScheduleRuleID { get; set; }
	}

	public class PELDAVIKScheduleConstraints
	{
		/// <summary>
		/// With JsonExtensionData, Newtonsoft stores here every JSON member that matches no
		/// serialized property, including the JsonIgnore'd limits that OnDeserialized reads back.
		/// On serialization these entries are written out again, so changing those properties in
		/// code does not change the JSON that is produced.
		/// </summary>
		[JsonExtensionData]
		private IDictionary<string, JToken> m_additionalData;

		/// <summary>
		/// The empty lists mean an instance built in code has no null lists. The dictionary exists
		/// before OnDeserialized reads it, even when the JSON has no extra members.
		/// </summary>
		public PELDAVIKScheduleConstraints()
		{
			this.UnavailabilityRanges = new List<PELDAVIKInterval>();
			this.FixedShifts = new List<PELDAVIKEmployeeAssignedJob>();
			this.MinMaxHoursByDays = new List<DailyConstraint>();
			this.MinorDayMaxHours = new List<DayMaxHoursConstraint>();
			this.m_additionalData = new Dictionary<string, JToken>();
		}

		/// <summary>
		/// Runs after Newtonsoft has filled the object. The four limits are read with the
		/// dictionary indexer, so if the JSON lacks any of those members the indexer throws
		/// KeyNotFoundException. A JSON null gives null.
		/// </summary>
		[OnDeserialized]
		private void OnDeserialized( System.Runtime.Serialization.StreamingContext context )
		{
			this.MaxConsecutiveDays = GetMaxWarnDaysValue( m_additionalData["MaxConsecutiveDays"] );
			this.MaxConsecutiveDaysAcrossWeeks = GetMaxWarnDaysValue( m_additionalData["MaxConsecutiveDaysAcrossWeeks"] );
			this.MaxDaysPerWeek = GetMaxWarnDaysValue( m_additionalData["MaxDaysPerWeek"] );
			this.MaxHoursPerWeek = GetMaxWarnHoursConstraint( m_additionalData["MaxHoursPerWeek"] );

			// Uses whichever of the two names is present, preferring MinorDayMaxHours. When
			// neither is present, the empty list from the constructor stays.
			if ( m_additionalData.ContainsKey( "MinorDayMaxHours" ) )
			{
				this.MinorDayMaxHours = m_additionalData["MinorDayMaxHours"].ToObject<List<DayMaxHoursConstraint>>();
			}
			else if ( m_additionalData.ContainsKey( "MinorDayScheduleRestrictions" ) )
			{
				this.MinorDayMaxHours = m_additionalData["MinorDayScheduleRestrictions"].ToObject<List<DayMaxHoursConstraint>>();
			}
		}

		/// <summary>
		/// Accepts two JSON shapes. An object such as {"MaxWarnDays": 6} has child tokens, so its
		/// MaxWarnDays member gives 6. A bare 6 has none and is converted directly, also giving 6.
		/// </summary>
		public static int? GetMaxWarnDaysValue( JToken maxWarnDays )
		{
			return maxWarnDays.HasValues
						? maxWarnDays.Value<int?>( "MaxWarnDays" )
						: maxWarnDays.Value<int?>();
		}

		/// <summary>
		/// Works like GetMaxWarnDaysValue but reads a decimal from MaxWarnHours: {"MaxWarnHours":
		/// 37.5} and a bare 37.5 both give 37.5.
		/// </summary>
		public static decimal? GetMaxWarnHoursConstraint( JToken maxWarnHours )
		{
			return maxWarnHours.HasValues
					? maxWarnHours.Value<decimal?>( "MaxWarnHours" )
					: maxWarnHours.Value<decimal?>();
		}


		public List<PELDAVIKInterval> UnavailabilityRanges { get; set; }
		public List<PELDAVIKEmployeeAssignedJob> FixedShifts { get; set; }
		public bool CanWorkSplit { get; set; }
		[JsonIgnore]
		public int? MaxConsecutiveDays { get; set; }
		public bool StrictlyEnforceMaxConsecutiveDays { get; set; }
		[JsonIgnore]
		public int? MaxConsecutiveDaysAcrossWeeks { get; set; }
		public bool StrictlyEnforceMaxConsecutiveDaysAcrossWeeks { get; set; }
		[JsonIgnore]
		public int? MaxDaysPerWeek { get; set; }
		public bool StrictlyEnforceMaxDaysPerWeek { get; set; }
		public decimal? MaxHoursBetweenSplits { get; set; }
		public decimal? MinHoursBetweenSplits { get; set; }
		[JsonIgnore]
		public decimal? MaxHoursPerWeek { get; set; }
		public bool StrictlyEnforceMaxHoursPerWeek { get; set; }
		public decimal? MinHoursPerWeek { get; set; }
		public bool StrictlyEnforceMinHoursPerWeek { get; set; }
		public decimal? MinHoursBetweenShifts { get; set; }
		public bool StrictlyEnforceMinHoursBetweenShifts { get; set; }
		public List<DailyConstraint> MinMaxHoursByDays { get; set; }
		public bool StrictlyEnforceMaxHoursPerDay { get; set; }
		/// <summary>
		/// JsonIgnore keeps a MinorDayMaxHours JSON member in m_additionalData, so OnDeserialized
		/// can choose between it and MinorDayScheduleRestrictions.
		/// </summary>
		[JsonIgnore]
		public List<DayMaxHoursConstraint> MinorDayMaxHours { get; set; }
		public int? MinorMaxConsecDaysCrossWeek { get; set; }
		public int? MinorMaxConsecDaysInWeek { get; set; }
		public int? MinorMaxDaysPerWeek { get; set; }
		public decimal? MinorMaxHoursPerWeek { get; set; }
		public decimal? TimeOffAdjustmentHours { get; set; }

		public class DailyConstraint
		{
			[JsonExtensionData]
			private IDictionary<string, JToken> m_additionalData;

			public DateTime Date { get; set; }
			/// <summary>
			/// JsonIgnore sends a MaxHours JSON member into m_additionalData as well, so
			/// OnDeserialized sees both names.
			/// </summary>
			[JsonIgnore]
			public decimal? MaxHours { get; set; }
			public decimal? MinHours { get; set; }

			public DailyConstraint()
			{
				this.m_additionalData = new Dictionary<string, JToken>();
			}

			/// <summary>
			/// MaxHours comes from the MaxHours member when it is present, otherwise from
			/// MaxWarnHours, so {"MaxWarnHours": 8} gives 8; with neither, MaxHours stays null.
			/// Both are converted directly with Value&lt;decimal?&gt;(), without the object form
			/// that GetMaxWarnHoursConstraint handles.
			/// </summary>
			[OnDeserialized]
			private void OnDeserialized( System.Runtime.Serialization.StreamingContext context )
			{
				if ( m_additionalData.ContainsKey( "MaxHours" ) )
				{
					this.MaxHours = m_additionalData["MaxHours"]?.Value<decimal?>();
				}
				else if ( m_additionalData.ContainsKey( "MaxWarnHours" ) )
				{
					this.MaxHours = m_additionalData[ "MaxWarnHours" ]?.Value<decimal?>();
				}
			}
		}

		/// <summary>
		/// Both the MinorDayMaxHours and the MinorDayScheduleRestrictions JSON are converted into
		/// this type with ToObject.
		/// </summary>
		public class DayMaxHoursConstraint
		{
			public DateTime Date { get; set; }
			public decimal? MaxHours { get; set; }
			public DateTime? LatestEndTime { get; set; }
			public DateTime? EarliestStartTime { get; set; }
		}
	}

	public class PELDAVIKScheduleData
	{
		public List<PELDAVIKEmployeeContactInformation> EmployeeInfo { get; set; }
		public List<PELDAVIKScheduleEmployee> Employees { get; set; }
		public List<PELDAVIKJob> JobRoles { get; set; }
		public List<PELDAVIKScheduleRule> ScheduleRules { get; set; }
		public PELDAVIKWeeklyMetricData BudgetedMetric { get; set; }
		public PELDAVIKBusinessUnitSettings BUSettings { get; set; }
		public DateTime DefaultStartDate { get; set; }
		public DateTime FirstDayInWeek { get; set; }
		public List<PELDAVIKShift> UnfilledShifts { get; set; }
		public List<int> AuthorizedDepartments { get; set; }
		public bool IsStoreManager { get; set; }
		public List<PELDAVIKShiftSite> Sites { get; set; } //Site is in the scope of current user

		/// <summary>
		/// Takes the first employee with the given ID, then that employee's first shift with the
		/// given ID, and returns null if either is missing. With shifts 10 and 11 for employee 7,
		/// GetShift(7, 11) returns shift 11 and GetShift(7, 12) returns null. Employees and the
		/// matched employee's Shifts must not be null, or Where throws ArgumentNullException.
		/// </summary>
		public PELDAVIKShift GetShift( int employeeID, int shiftID )
		{
			var employee = Employees.Where( x => x.EmployeeID == employeeID ).FirstOrDefault();

			if ( employee != null )
			{
				return employee.Shifts.Where( x => x.ShiftID == shiftID ).FirstOrDefault();
			}

			return null;
		}
	}

	/// <summary>
	/// Every member is nullable, so an unset one stays null instead of taking a default.
	/// </summary>
	public class PELDAVIKSchedulePunch
	{
		public DateTime? Start { get; set; }
		public DateTime? End { get; set; }
		public string Description { get; set; }
		public string PunchCode { get; set; }
		public int? ShiftID { get; set; }
		public int? SchedShiftID { get; set; }
		public int? StartPunchID { get; set; }
		public int? EndPunchID { get; set; }
		public int? JobID { get; set; }
		public DateTime? ShiftStart { get; set; }
		public string JobName { get; set; }
		public int? EmployeeID { get; set; }
		public DateTime? ScheduledStartTime { get; set; }
		public DateTime? ScheduledEndTime { get; set; }
	}

	public class PELDAVIKScheduleRule
	{
		/// <summary>
		/// Not initialized here, so it is null unless the JSON or the caller supplies it.
		/// </summary>
		public List<PELDAVIKScheduleAllocation> ScheduleAllocations { get; set; }
		public int ScheduleRuleID { get; set; }
	}

	#endregion Schedule

	#endregion Types
}
