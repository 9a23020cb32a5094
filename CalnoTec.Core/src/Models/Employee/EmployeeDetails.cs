/*
 * Builds an employee's display record from contact information and schedule data. The full
 * constructor copies HTML-decoded names, derives minor status, secondary job IDs and a pay class
 * label, and turns API attributes into EmployeeAttribute values. AttributeSuffix joins the dynamic
 * codes (minor, borrowed) with the codes in CurrentAttributes into a bracketed suffix. Columns
 * renders the name through the name converter, followed by the primary job, for sortable list
 * display. The string service supplies localised codes, labels and the name format; it is either
 * passed in or resolved from the TinyIoC container.
 */
using PELDAVIK.WFM.API;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using TinyIoC;
using CalnoTec.Core.Common;
using CalnoTec.Core.Converters;
using CalnoTec.Core.Employee;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Services;
using Consortium.Client.Core;


namespace CalnoTec.Core.Models.Employee
{
    public class EmployeeDetails : SortableData, IEmployeeNameSource
    {
        /// <summary>
        /// ExemptMinor is used when the contact information marks the employee as a minor but the
        /// schedule employee does not.
        /// </summary>
        public enum MinorType
        {
            None,
            ExemptMinor,
            Minor
        }
        public int EmployeeID { get; set; }
        private string m_nickName;
        /// <summary>
        /// Each name setter HTML-decodes its value, so an entity such as "&amp;amp;" is stored as
        /// "&amp;" whether it comes from the constructor or from CopyContactDetailsFrom.
        /// </summary>
        public string NickName
        {
            get { return m_nickName; }
            set
            {
                m_nickName = WebUtility.HtmlDecode(value);
            }
        }

        private string m_firstName;

        public string FirstName
        {
            get { return m_firstName; }
            set
            {
                m_firstName = WebUtility.HtmlDecode(value);
            }
        }

        private string m_lastName;

        public string LastName
        {
            get { return m_lastName; }
            set
            {
                m_lastName = WebUtility.HtmlDecode(value);
            }
        }
        private PELDAVIKEmployeeContactInformation m_contactDetails;
        /// <summary>
        /// Fallback name format for Columns, used when the string service returns nothing for the
        /// format key.
        /// </summary>
        private readonly string DEFAULT_ATTRIBUTE_FORMAT = "{2}, {0}{3}";
        protected readonly IStringService m_stringService;

        private readonly List<PELDAVIKEmployeeAttribute> m_attributes;

        /// <summary>
        ///     By default, we will always want to include the minor attribute in the dynamic attributes output.
        ///     This property can either be set dynamically by overriden functions or can be overriden by implementors of single employee
        ///     details  (such as TeamMemberEmployeeDetails) to set minor status as a static property instead where this can be shared when
        ///     retrieving minor status in cache.
        /// </summary>
        [JsonIgnore]
        public bool IncludeMinorAttribute { get; set; } = true;

        /// <summary>
        ///     When set to true, masking exempt minors as minors for AGE managers
        /// </summary>
        [JsonIgnore]
        public bool TreatExemptMinorsAsMinors { get; set; }

        /// <summary>
        /// Built fresh on every read, minor code first and then borrowed code; it is virtual, so
        /// subclasses can change which codes appear.
        /// </summary>
        protected virtual IEnumerable<String> DynamicAttributes
        {
            get
            {
                List<string> dynamicAttributes = new List<string>();

                if (IncludeMinorAttribute)
                {
                    // An ExemptMinor counts as a minor only when TreatExemptMinorsAsMinors is set;
                    // MinorType.None never adds the code.
                    var isMinor = (MinorStatus == EmployeeDetails.MinorType.Minor) || (TreatExemptMinorsAsMinors &&
                                   MinorStatus == EmployeeDetails.MinorType.ExemptMinor);

                    if (isMinor)
                    {
                        dynamicAttributes.Add(m_stringService.Get("attribute_minor_code"));
                    }
                }

                if (IsBorrowed)
                {
                    dynamicAttributes.Add(m_stringService.Get("attribute_borrowed_code"));
                }

                return dynamicAttributes;
            }
        }

		public string AttributeSuffix
		{
			get
			{
                List<string> allAttributes = new List<string>(DynamicAttributes);
                // Codes come from CurrentAttributes and are added only when that list is non-empty.
                if(CurrentAttributes != null && CurrentAttributes.Length > 0)
                {
					allAttributes.AddRange(CurrentAttributes.Select(x => x.Code));
				}

				// Example: with minor code "M", borrowed code "B" and one current attribute "K",
				// the result is " [M],[B],[K]"; the leading space lets it be appended directly to
				// a name, and with no codes the result is empty.
				if (allAttributes.Count > 0)
				{
					return string.Format(" {0}", string.Join(",", allAttributes.Select(x => string.Format("[{0}]", x))));
				}
				else
				{
					return string.Empty;
				}
			}
		}

		private readonly CalnoTec.Core.Converters.EmployeeNameConverter m_nameConverter;

		/// <summary>
		/// Only the full constructor assigns this, so the other constructors leave it at None, the
		/// enum's first and default value.
		/// </summary>
		public MinorType MinorStatus { get; private set; }

        public bool IsActive { get; set; }

        public bool IsBorrowed { get; set; }

        public string PrimaryJobName { get; set; }

        public int PrimaryJobID { get; set; }

        public List<int> SecondaryJobIDs { get; set; }

        public EmployeeAttribute[] CurrentAttributes { get; set; }

        /// <summary>
        /// ID of the current schedule rule, free text value should be from the SchedulingRules collection
        /// </summary>
        public int? ScheduleRule { get; set; }

        /// <summary>
        /// for non managers these should just be set to 'Full Time' or 'Part Time'
        /// </summary>
        public string PayClassType { get; set; }

        public List<PELDAVIKScheduleRule> ScheduleRules { get; set; }

        /// <summary>
        /// This constructor uses the given string service and a default name converter.
        /// </summary>
        public EmployeeDetails(IStringService stringService)
		{
			m_stringService = stringService;
			m_nameConverter = new EmployeeNameConverter();
		}

		/// <summary>
		/// IStringService must already be registered in the TinyIoC container, because it is
		/// resolved here and every other full constructor chains to this one.
		/// </summary>
		public EmployeeDetails()
		{
			m_stringService = TinyIoCContainer.Current.Resolve<IStringService>();
			m_nameConverter = new EmployeeNameConverter();
		}

		/// <summary>
		/// Takes the contact details, schedule employee, attributes and schedule rules from the
		/// schedule day and passes them to the full constructor.
		/// </summary>
		public EmployeeDetails(BaseEmployeeScheduleDay employeeDay) : this(employeeDay.Employee, employeeDay.EmployeeFromSchedule, employeeDay.Attributes, employeeDay.ScheduleRules, employeeDay.ScheduleRule)
		{
		}

		/// <summary>
		/// Chains to this() so the string service exists before the pay class labels are looked up;
		/// contactDetails must not be null, because it is dereferenced straight away.
		/// </summary>
		public EmployeeDetails(PELDAVIKEmployeeContactInformation contactDetails, PELDAVIKScheduleEmployee employeeFromSchedule, List<PELDAVIKEmployeeAttribute> attributes = null, List<PELDAVIKScheduleRule> scheduleRules = null, int? scheduleRule = default(int?)) : this()
		{
			m_contactDetails = contactDetails;
			// A missing employee ID becomes 0, and the same applies to PrimaryJobID below.
			EmployeeID = m_contactDetails.EmployeeID.GetValueOrDefault();
			FirstName = m_contactDetails.FirstName;
			LastName = m_contactDetails.LastName;
			NickName = m_contactDetails.NickName;

			// The schedule employee can only downgrade a minor to ExemptMinor; when it is null, a
			// minor stays Minor.
			if (m_contactDetails.IsMinor)
			{
				if (employeeFromSchedule != null && !employeeFromSchedule.IsMinor)
				{
					MinorStatus = MinorType.ExemptMinor;
				}
				else
				{
					MinorStatus = MinorType.Minor;
				}
			}
			else
			{
				MinorStatus = MinorType.None;
			}

			IsActive = m_contactDetails.IsActive;
			IsBorrowed = m_contactDetails.IsBorrowed;
			PrimaryJobName = m_contactDetails.PrimaryJobName;
			PrimaryJobID = m_contactDetails.PrimaryJobID.GetValueOrDefault();
			if (employeeFromSchedule != null)
			{
				// Without a schedule employee, or when CanWorkJobs is null, SecondaryJobIDs stays
				// null; a job with no JobID is listed as 0.
				SecondaryJobIDs = employeeFromSchedule.CanWorkJobs?.Where(x => !x.IsPrimary).Select(x => x.JobID.GetValueOrDefault()).ToList();
			}
			if (m_contactDetails.PayClassCode.HasValue)
			{
				// Example: pay class code 3 gives the full-time label and 5 gives the part-time
				// label; with no code, PayClassType stays null.
				if (m_contactDetails.PayClassCode.Value <= 4)
				{
					PayClassType = m_stringService.Get("payclass_fulltime");
				}
				else
				{
					PayClassType = m_stringService.Get("payclass_parttime");
				}				
			}

			EmptyString = string.Empty;

            ScheduleRules = scheduleRules;
            ScheduleRule = scheduleRule ;
			// A null attribute list becomes an empty array, so AttributeSuffix and equality checks
			// never see null from this constructor.
			CurrentAttributes = attributes != null ? attributes.Select(x => new EmployeeAttribute { Name = x.Name, Code = x.Code, ID = x.ID }).ToArray() : new EmployeeAttribute[0];
		}

		public override string[] Columns
		{
			get
			{
				// The format comes from the string service under a fixed key and falls back to
				// DEFAULT_ATTRIBUTE_FORMAT.
				string attributeFormat = m_stringService.Get(key: "default_employee_attribute_name_converter_format", defaultValue: DEFAULT_ATTRIBUTE_FORMAT);
				return new string[] { m_nameConverter.ConvertValue(this, attributeFormat).ToString(), PrimaryJobName };
			}
		}

		/// <summary>
		/// Copies only the three names, through their decoding setters; minor status, jobs and
		/// attributes are left unchanged.
		/// </summary>
		public void CopyContactDetailsFrom(AdvancedEmployeeDetails details)
		{
			FirstName = details.FirstName;
			LastName = details.LastName;
			NickName = details.NickName;
			EmptyString = string.Empty;
		}
    }
}
