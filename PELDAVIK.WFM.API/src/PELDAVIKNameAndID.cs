/*
 * Plain ID and name pair bound by Json.NET.
 */
namespace PELDAVIK.WFM.API
{
    public class PELDAVIKNameAndID
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
