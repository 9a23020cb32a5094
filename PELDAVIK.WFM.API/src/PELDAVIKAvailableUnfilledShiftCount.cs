/*
 * Wraps the number of available unfilled shifts in a single Count property.
 */
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKAvailableUnfilledShiftCount 
    {
        public int Count { get; set; }
    }
}
