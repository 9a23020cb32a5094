using System.Collections;

using Consortium.Controls.Core;

using CalnoTec.Core.ESS.Models;

namespace CalnoTec.Core.ESS.Models
{
    /// <summary>
    /// Represents a mp profile detail section.
    /// </summary>
    public class MyProfileSection : ISection
    {
        /// <summary>
        /// THe list of data entries.
        /// </summary>
        public IList Items { get; set; }

        /// <summary>
        /// The section name.
        /// </summary>
        public string Name { get; set; }
    }
}
