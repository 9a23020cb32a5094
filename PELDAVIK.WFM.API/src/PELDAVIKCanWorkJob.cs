/*
 * One job entry with a Name, an ID and an IsPrimary flag.
 */
namespace PELDAVIK.WFM.API
{
    public class PELDAVIKCanWorkJob
    {
        public string Name { get; set; }
        public int ID { get; set; }
        public bool IsPrimary { get; set; }
    }
}
