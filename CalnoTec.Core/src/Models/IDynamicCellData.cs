/*
 * Contract for cell data with settable loaded and loading flags and a settable cancellation token
 * source.
 */
using System.Threading;

namespace CalnoTec.Core.Models
{
    public interface IDynamicCellData
    {
        bool IsLoaded { get; set; }

        bool IsLoading { get; set; }

        CancellationTokenSource CTSource { get; set; }
    }
}
