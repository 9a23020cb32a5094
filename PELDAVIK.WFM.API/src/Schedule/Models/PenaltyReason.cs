/*
 * Holds a penalty reason's ID and name, built from either the private reason type or the public
 * reason resource.
 */
namespace PELDAVIK.WFM.API.Schedule.Models
{
    /// <summary>
    /// A PenaltyReason in the context of the Short Notice Feature
    /// </summary>
    public class PenaltyReason
    {
        public int ID { get; set; }
        public string ReasonName { get; set; }

        public PenaltyReason(PELDAVIKReason reason)
        {
            ID = reason.ID;
            ReasonName = reason.ReasonName;
        }

        public PenaltyReason(Public.Schedule.Models.PELDAVIKReasonResource reason)
        {
            int reasonId;
            // The public resource carries the ID as a string; a value that doesn't parse leaves ID
            // at 0.
            if(int.TryParse(reason.ReasonId, out reasonId))
            {
                ID = reasonId;
            }


            ReasonName = reason.ReasonName;
        }
    }
}
