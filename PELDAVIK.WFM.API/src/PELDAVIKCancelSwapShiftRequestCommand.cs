/*
 * Command naming a swap by SwapID plus the swappee's scheduled shift ID, usable wherever a
 * PELDAVIKBaseChangeCommand is expected, with a fixed __TYPE string.
 */
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
namespace PELDAVIK.WFM.API
{
	/// <summary>
	/// Only for the EvveNex and BrivoNor customers.
	/// </summary>
	[Customer(CustomerType.EvveNex | CustomerType.BrivoNor)]
    public class PELDAVIKCancelSwapShiftRequestCommand : PELDAVIKBaseChangeCommand
    {
        public string __TYPE { get { return "ESS.Commands.SwapShift.CancelSwapShiftRequest"; } }       
        public int SwapID {get; set;}
        public int SwappeeScheduledShiftID {get; set;}            
    }
}
