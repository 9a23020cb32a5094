/*
 * One adjustment type with its Name, integer Value, a sequence number and two tracking flags.
 */
namespace PELDAVIK.WFM.API {
	public class PELDAVIKAdjustmentType {
		public string Name { get; set; }
		public int Value { get; set; }
		public bool TrackApprovedAccrualUsage { get; set; }

		public int sequence { get; set; }
		public bool IsTrackedAsWholeDays { get; set; }
	}     
}
