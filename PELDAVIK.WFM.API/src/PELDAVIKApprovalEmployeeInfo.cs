/*
 * Pairs an employee's full name with an ID held as a string.
 */
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKApprovalEmployeeInfo
    {
        public string FullName {get; set;}
        public string ID { get; set; }
    }
}
