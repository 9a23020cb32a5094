using System.Net;

namespace CalnoTec.Core.ESS.Models
{
    /// <summary>
    /// Represents an individual row of the employee profile.
    /// </summary>
    public class MyProfileEntry
    {
        /// <summary>
        /// Display name of the data.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Value of the data.
        /// </summary>
        private string m_value;
        /// <summary>
        /// Every value assigned is HTML-decoded before it is stored, so "&amp;amp;" is read back as
        /// "&amp;".
        /// </summary>
        public string Value
        {
            get { return m_value; }
            set { m_value = WebUtility.HtmlDecode(value); }
        }

        /// <summary>
        /// The actual field key value.
        /// </summary>
        public MyProfileField Field { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MyProfileEntry()
        {
            // Field starts as None until a caller sets it.
            Field = MyProfileField.None;
        }
    }
}
