/*
 * Reason record made of an ID and a name.
 */
namespace PELDAVIK.WFM.API.Schedule.Models
{
    public class PELDAVIKReason
    {
        #region Public Properties

        public int ID { get; set; }
        public string ReasonName { get; set; }

        #endregion
    }
}
