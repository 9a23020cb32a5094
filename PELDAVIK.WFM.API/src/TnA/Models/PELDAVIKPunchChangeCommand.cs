/*
 * Defines the time-and-attendance change commands for punched shifts, punch details and job
 * transfers. Each class derives from PELDAVIKBasePunchChangeCommand. Each exposes a getter-only
 * __TYPE that returns a fixed command name, so the name follows the class and cannot be set. Adds,
 * modifies and deletes are separate classes, and each carries only the fields its change needs.
 */
using System;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Common.RequestBody;

namespace PELDAVIK.WFM.API.TnA.Models
{
    /// <summary>
    /// SiteID and EmployeeID appear only here among the shift commands. Start is a non-nullable
    /// DateTime, so an unset Start holds DateTime.MinValue rather than null.
    /// </summary>
    public class PELDAVIKAddPunchedShift : PELDAVIKBasePunchChangeCommand
    {
        /// <summary>
        /// Returns a constant and has no setter, so each instance of a class always reports the
        /// same command name.
        /// </summary>
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.AddPunchedShift"; } }
        public string SiteID { get; set; }
        public Int32 EmployeeID { get; set; }
        public Int32? JobID { get; set; }
        public DateTime Start { get; set; }
        public Int32? ScheduledShiftID { get; set; }
    }

    /// <summary>
    /// End is non-nullable here, unlike the nullable End on ModifyPunchedShiftEnd, so an unset
    /// value is DateTime.MinValue.
    /// </summary>
    public class PELDAVIKAddPunchedShiftEnd : PELDAVIKBasePunchChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.AddPunchedShiftEnd"; } }
        public DateTime End { get; set; }
        /// <summary>
        /// A plain bool, so it is false unless set.
        /// </summary>
        public bool IsBackPay { get; set; }
    }

    /// <summary>
    /// Declares only the command name and adds no fields of its own.
    /// </summary>
    public class PELDAVIKDeletePunchedShift : PELDAVIKBasePunchChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.DeletePunchedShift"; } }
    }

    public class PELDAVIKDeletePunchedShiftEnd : PELDAVIKBasePunchChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.DeletePunchedShiftEnd"; } }
    }

    /// <summary>
    /// Start is nullable here, so this command can be built without a time. It also carries an
    /// optional scheduled shift id, as the add command does.
    /// </summary>
    public class PELDAVIKModifyPunchedShiftStart : PELDAVIKBasePunchChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.ModifyPunchedShiftStart"; } }
        public DateTime? Start { get; set; }
        public Int32? ScheduledShiftID { get; set; }
    }

    public class PELDAVIKModifyPunchedShiftEnd : PELDAVIKBasePunchChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.ModifyPunchedShiftEnd"; } }
        public DateTime? End { get; set; }
        public bool IsBackPay { get; set; }
        public Int32? ScheduledShiftID { get; set; }
    }

    /// <summary>
    /// JobID is nullable, so the command can be sent with no job.
    /// </summary>
    public class PELDAVIKModifyPunchedShiftJob : PELDAVIKBasePunchChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.ModifyPunchedShiftJob"; } }
        public Int32? JobID { get; set; }
    }

    /// <summary>
    /// PunchDetailID is nullable, so a new detail can be sent without an id. Type is a free string,
    /// and both Start and End travel in one add.
    /// </summary>
    public class PELDAVIKAddPunchDetail : PELDAVIKBasePunchChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.AddPunchDetail"; } }
        public Int32? PunchDetailID { get; set; }
        public string Type { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public bool IsBackPay { get; set; }
    }

    /// <summary>
    /// Same fields as AddPunchDetail, except that the type string is named DetailStartType.
    /// </summary>
    public class PELDAVIKAddPunchDetailEnd : PELDAVIKBasePunchChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.AddPunchDetailEnd"; } }
        public Int32? PunchDetailID { get; set; }
        public string DetailStartType { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public bool IsBackPay { get; set; }
    }

    /// <summary>
    /// Carries only the detail id, which is nullable.
    /// </summary>
    public class PELDAVIKDeletePunchDetail : PELDAVIKBasePunchChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.DeletePunchDetail"; } }
        public Int32? PunchDetailID { get; set; }
    }

    public class PELDAVIKDeletePunchDetailEnd : PELDAVIKBasePunchChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.DeletePunchDetailEnd"; } }
        public Int32? PunchDetailID { get; set; }
    }

    /// <summary>
    /// Changes only the start of a detail by its id; ModifyDetailEnd changes the end, and each
    /// carries its own back-pay flag.
    /// </summary>
    public class PELDAVIKModifyDetailStart : PELDAVIKBasePunchChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.ModifyDetailStart"; } }
        public Int32? PunchDetailID { get; set; }
        public DateTime? Start { get; set; }
        public bool IsBackPay { get; set; }
    }

    public class PELDAVIKModifyDetailEnd : PELDAVIKBasePunchChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.ModifyDetailEnd"; } }
        public Int32? PunchDetailID { get; set; }
        public DateTime? End { get; set; }
        public bool IsBackPay { get; set; }
    }

    /// <summary>
    /// Job transfers are keyed by JobTransferID and timed by a single TransferTime instead of a
    /// start and end.
    /// </summary>
    public class PELDAVIKAddJobTransfer : PELDAVIKBasePunchChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.AddJobTransfer"; } }
        public Int32? JobTransferID { get; set; }
        public string Type { get; set; }
        public Int32? JobID { get; set; }
        public DateTime? TransferTime { get; set; }
        public string ShiftType { get; set; }
    }

    /// <summary>
    /// Unlike the other delete commands, this one also carries a JobID next to the transfer id.
    /// </summary>
    public class PELDAVIKDeleteJobTransfer : PELDAVIKBasePunchChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.DeleteJobTransfer"; } }
        public Int32? JobTransferID { get; set; }
        public Int32? JobID { get; set; }
    }

    public class PELDAVIKModifyJobTransfer : PELDAVIKBasePunchChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.TimeAndAttendance.ModifyJobTransfer"; } }
        public Int32? JobTransferID { get; set; }
        public Int32? JobID { get; set; }
        public DateTime? TransferTime { get; set; }
    }
}
