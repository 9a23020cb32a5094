/*
 * Holds one accrual balance by type. Three constructors copy the same four values out of different
 * source models, so data from either the private or the public API ends up in one shape.
 */
using PELDAVIK.WFM.API.PELDAVIK.PrivateAPI.ESS.Models;

namespace PELDAVIK.WFM.API.Employee.Models
{
    public class AccrualRecord
    {
        public float Future { get; set; }
        public float Available { get; set; }
        public float Used { get; set; }
        public string TypeName { get; set; }

        public AccrualRecord()
        {
            // Only the three numbers are zeroed; TypeName stays null.
            Available = Used = Future = 0;
        }

        public AccrualRecord(PELDAVIKEmployeeAccrual forAccrual)
        {
            Future = forAccrual.Future;
            Available = forAccrual.Available;
            Used = forAccrual.Used;
            TypeName = forAccrual.TypeName;
        }

        public AccrualRecord(PELDAVIKAccrual forAccrual)
        {
            Future = forAccrual.Future;
            Available = forAccrual.Available;
            Used = forAccrual.Used;
            TypeName = forAccrual.TypeName;
        }

        // Public API service
        public AccrualRecord(PELDAVIK.PublicAPI.ESS.Models.PELDAVIKEmployeeTimeOffAccrual forAccrual)
        {
            // From the public API model, the approved amount is stored as Future and the pay
            // adjustment name as TypeName.
            Future = forAccrual.ApprovedAmount;
            Available = forAccrual.AvailableAmount;
            Used = forAccrual.UsedAmount;
            TypeName = forAccrual.PayAdjustmentName;
        }
    }
}
