/*
 * Holds one accrual type's Future, Available and Used amounts as floats, named by TypeName.
 */
namespace PELDAVIK.WFM.API {
    public class PELDAVIKAccrual {

        public float Future { get; set; }
        public float Available { get; set; }
        public float Used { get; set; }
        public bool TrackApprovedAccrualUsage { get; set; }
        public string TypeName { get; set; } 
    }     
}
