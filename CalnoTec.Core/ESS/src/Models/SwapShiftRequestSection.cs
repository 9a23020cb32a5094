using System.Collections;
using System.Collections.Generic;

using Consortium.Controls.Core;

namespace CalnoTec.Core.ESS.Models
{
    /// <summary>
    /// Defines a table section for my schedule shift swap requests and approvals.
    /// </summary>
    public class SwapShiftRequestSection : ISection
    {
        /// <summary>
        /// The section name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The requests to show in this section.
        /// </summary>
        public SwapShiftRequest[] Data { get; set; }

        /// <summary>
        /// List of items for this section.
        /// </summary>
        public virtual IList Items
        {
            // A new list is built on every read, so edits to Items never reach Data; a null Data
            // throws here.
            get { return new List<SwapShiftRequest>(this.Data); }
        }
    }
}
