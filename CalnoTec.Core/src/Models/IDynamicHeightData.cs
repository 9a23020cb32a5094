/*
 * Contract that exposes one read-only string Key for dynamic-height data.
 */
namespace CalnoTec.Core.Models
{
    public interface IDynamicHeightData
    {
        string Key { get; }
    }
}
