/*
 * Employee address with ID, lines, city and zip code. Country and State both use the
 * PELDAVIKEmployeeInfoCountry type.
 */
namespace PELDAVIK.WFM.API.Shared.Models.Employee
{
    public class PELDAVIKEmployeeInfoAddress
    {
        public int ID { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public PELDAVIKEmployeeInfoCountry Country { get; set; }
        public PELDAVIKEmployeeInfoCountry State { get; set; }
    }
}
