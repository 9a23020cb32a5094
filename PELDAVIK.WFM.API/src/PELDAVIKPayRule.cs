/*
 * Holds nullable pay rule, pay adjustment and category definition IDs alongside two adjustment
 * names.
 */
namespace PELDAVIK.WFM.API
{
    public class PELDAVIKPayRule
    {
        public int? CategoryDefinitionID { get; set; }
        public int? PayAdjustmentID { get; set; }
        public string PayAdjustmentName { get; set; }
        public int? PayRuleID { get; set; }
        public string PayRulePayAdjustmentName { get; set; }
    }
}
