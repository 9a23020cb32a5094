// Stand-in for the ZXing.Net.Mobile library, written from this app's callers only (015
// DroidQRCodeScannerService): a plain stand-in of the camera scanner. This host has no camera,
// so a scan ends as a cancelled one (a null result). The result type is ZXing.Net's own.
using System.Threading.Tasks;

namespace ZXing.Mobile
{
	public class MobileBarcodeScanner
	{
		public bool UseCustomOverlay { get; set; }
		public string TopText { get; set; }
		public string BottomText { get; set; }

		public Task<Result> Scan()
		{
			return Task.FromResult<Result>(null);
		}
	}
}
