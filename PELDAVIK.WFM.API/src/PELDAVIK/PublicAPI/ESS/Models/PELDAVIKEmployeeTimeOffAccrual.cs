/*
 * Holds one accrual balance: used, available and approved amounts as float, plus the pay
 * adjustment's name.
 */
namespace PELDAVIK.WFM.API.PELDAVIK.PublicAPI.ESS.Models
{
    public class PELDAVIKEmployeeTimeOffAccrual
    {
        public float UsedAmount { get; set; }
        public float AvailableAmount { get; set; }
        public float ApprovedAmount { get; set; }
        public string PayAdjustmentName { get; set; }

     

    }
}
