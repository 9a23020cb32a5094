/*
 * Implements QR scanning on Android with a ZXing MobileBarcodeScanner built once per service
 * instance, using the default overlay with localised top and bottom prompts.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Consortium.Client.Core;
using CalnoTec.Core.Services.Abstract;
using ZXing.Mobile;

namespace CalnoTec.Droid.Shared.Services
{
	
	[ConsortiumService]
	public class DroidQRCodeScannerService : IQRCodeScannerService
	{
		private readonly MobileBarcodeScanner m_scanner;

		public DroidQRCodeScannerService(IStringService localiser)
		{
			m_scanner = new MobileBarcodeScanner
			{
				UseCustomOverlay = false,
				TopText = localiser.Get("qr_scanner_top_text"),
				BottomText = localiser.Get("qr_scanner_bottom_text")
			};
		}

		public async Task<string> Scan()
		{
			var result = await m_scanner.Scan();

			// A null scan result yields a null string instead of throwing.
			return result?.Text;
		}
	}
}
