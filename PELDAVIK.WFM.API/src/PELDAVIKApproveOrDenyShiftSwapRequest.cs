/*
 * Two commands that carry a swap ID, the swappee's shift ID and a boolean decision, differing in
 * property names and in their fixed __TYPE strings; only the second has a Customer attribute.
 */
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
namespace PELDAVIK.WFM.API
{
    public class PELDAVIKApproveOrDenyShiftSwapRequestCommand : PELDAVIKBaseChangeCommand
    {
        /// <summary>
        /// Fixed getter-only string, so callers choose the command type by picking the class, not
        /// by setting a value.
        /// </summary>
        public string __TYPE { get { return "SiteManager.Commands.Scheduling.ApproveDenySwapShiftRequest"; } }
        public int SwapID {get; set;}
        public int SwappeeShiftID {get; set;}
        public bool isApprove { get; set; }		
    }

	/// <summary>
	/// Only for EvveNex and BrivoNor; uses IsApproved and SwappeeScheduledShiftID, not isApprove
	/// and SwappeeShiftID.
	/// </summary>
	[Customer(CustomerType.EvveNex | CustomerType.BrivoNor)]
	public class ESSJDAApproveOrDenyShiftSwapRequestCommandV2012 : PELDAVIKBaseChangeCommand
	{
		public string __TYPE { get { return "ESS.Commands.SwapShift.ApproveDenySwapShiftRequest"; } }
		public int SwapID { get; set; }
		public int SwappeeScheduledShiftID { get; set; }
		public bool IsApproved { get; set; }		
	}
}
