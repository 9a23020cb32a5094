/*
 * Holds one accrual type's future, available and used amounts as floats, with a usage-tracking
 * flag and a sort position.
 */
namespace PELDAVIK.WFM.API.PELDAVIK.PrivateAPI.ESS.Models
{
    public class PELDAVIKEmployeeAccrual
    {
        public float Future { get; set; }
        public float Available { get; set; }
        public float Used { get; set; }
        public bool TrackApprovedAccrualUsage { get; set; }
        public int SortNum { get; set; }
        public string TypeName { get; set; }
    }
}
