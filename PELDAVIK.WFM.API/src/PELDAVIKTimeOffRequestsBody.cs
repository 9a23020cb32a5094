/*
 * Wraps an array of time-off request rows with a TotalCount kept separately from the array length.
 */
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKTimeOffRequestsBody
    {
        public PELDAVIKTimeOffRequest[] Requests { get; set; }
        public int TotalCount { get; set; }
    }
}
