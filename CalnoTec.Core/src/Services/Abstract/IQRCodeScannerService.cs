using System.Threading.Tasks;
namespace CalnoTec.Core.Services.Abstract
{
    /// <summary>
    /// Contract for reading a QR code; the returned task yields the decoded text.
    /// </summary>
    public interface IQRCodeScannerService
    {
        /// <summary>
        /// Scan QR code and read the contents
        /// </summary>
        /// <returns>The scan.</returns>
        Task<string> Scan();
    }
}
