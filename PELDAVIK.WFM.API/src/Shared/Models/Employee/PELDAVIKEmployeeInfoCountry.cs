/*
 * Plain data holder for a country: a numeric ID, a code and a name.
 */
using System;
namespace PELDAVIK.WFM.API.Shared.Models.Employee
{
    public class PELDAVIKEmployeeInfoCountry
    {
        public Int32 ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
