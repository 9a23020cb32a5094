/*
 * Two plain data holders with public settable properties and no behaviour: a login result with a
 * page flag and site and module strings, and a description of one page.
 */
namespace CalnoTec.Core.Services
{
    public class PELDAVIKLoginResponse
    {
        public bool hasPages { get; set; }
        public string siteId { get; set; }
        public string module { get; set; }
    }
    public class PELDAVIKPage
    {
        public string appId { get; set; }
        public string pageId { get; set; }
        public string titleId { get; set; }
        public string descriptionId { get; set; }
        public string component { get; set; }
        public string resourceBundle { get; set; }
        public string location { get; set; }
        /// <summary>
        /// Nullable, so a missing id stays null rather than becoming zero; ignored works the same
        /// way for false.
        /// </summary>
        public int? id { get; set; }
        public string priority { get; set; }
        public bool? ignored { get; set; }

    }
}
