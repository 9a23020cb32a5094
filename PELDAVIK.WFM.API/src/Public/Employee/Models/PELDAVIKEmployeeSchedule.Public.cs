/*
 * These public schedule types redeclare inherited members with new, using the Public element
 * types. Each redeclared setter stores the value in a private field and also assigns it to the
 * base member, so code holding a base reference sees the same object. The chain runs from schedule
 * to days, then time-off days, time-off type and adjustment category.
 */
using Consortium.Model.Engine;

namespace PELDAVIK.WFM.API.Public.Employee.Models
{
    public class PELDAVIKEmployeeSchedulePublic : PELDAVIKEmployeeSchedule
    {
        private PELDAVIKEmployeeScheduleDayPublic[] _days;
        /// <summary>
        /// The getter returns only the private field, so a value assigned directly through
        /// base.Days is not visible here.
        /// </summary>
        public new PELDAVIKEmployeeScheduleDayPublic[] Days
        {
            get
            {
                return _days;
            }
            set
            {
                _days = value;
                base.Days = _days;
            }
        }
    }

    public class PELDAVIKEmployeeScheduleDayPublic : PELDAVIKEmployeeScheduleDay
    {
        private PELDAVIKEmployeeScheduledTimeOffPublic[] _timeOffRequestDays;
        /// <summary>
        /// The setter also writes to base.TimeOffRequestDays, so code that reads through the base
        /// type sees the same array.
        /// </summary>
        public new PELDAVIKEmployeeScheduledTimeOffPublic[] TimeOffRequestDays
        {
            get
            {
                return _timeOffRequestDays;
            }
            set
            {
                _timeOffRequestDays = value;
                base.TimeOffRequestDays = _timeOffRequestDays;
            }
        }


    }

    public class PELDAVIKEmployeeScheduledTimeOffPublic : PELDAVIKEmployeeScheduledTimeOff
    {
        private PELDAVIKTimeOffTypePublic _timeOffType;
        public new PELDAVIKTimeOffTypePublic TimeOffType
        {
            get
            {
                return _timeOffType;
            }
            set
            {
                _timeOffType = value;
                base.TimeOffType = _timeOffType;
            }
        }
    }

    /// <summary>
    /// Adds AdjustmentCategory, whose setter fills the base TypeName, TypeID and
    /// IsTrackedAsWholeDays from the category.
    /// </summary>
    public class PELDAVIKTimeOffTypePublic : PELDAVIKTimeOffType
    {
        private PELDAVIKTimeOffTypeAdjustmentCategoryPublic adjustmentCategory;
        public PELDAVIKTimeOffTypeAdjustmentCategoryPublic AdjustmentCategory
        {
            get
            {
                return adjustmentCategory;
            }
            set
            {
                adjustmentCategory = value;
                // A null category is stored, but the base type fields keep whatever values they
                // held before.
                if (adjustmentCategory == null) { return; }
                base.TypeName = adjustmentCategory?.Name;
                // An Id of "42" gives TypeID 42, and a null Id falls back to "0", giving 0. A
                // non-numeric Id such as "abc" makes Convert.ToInt32 throw FormatException after
                // the field and TypeName are already updated.
                base.TypeID = System.Convert.ToInt32(adjustmentCategory?.Id ?? "0");
                base.IsTrackedAsWholeDays = adjustmentCategory?.IsTrackedAsWholeDays ?? false;
                
            }
        }
    }



    public class PELDAVIKTimeOffTypeAdjustmentCategoryPublic
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool IsTrackedAsWholeDays { get; set; }
        public int SequenceNumber { get; set; }
    }
}
