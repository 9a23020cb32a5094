/*
 * Marks an item as unchanged, modified, added or deleted, as integers 0 to 3.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API
{
    public enum EditState
    {
        None = 0,
        Modified = 1,
        Added = 2,
        Deleted = 3
    }
}
