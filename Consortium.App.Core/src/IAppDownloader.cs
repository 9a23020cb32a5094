/*
 * Defines the outcomes of an app download and a method that downloads a version from a URL.
 */
using System.Threading.Tasks;

namespace Consortium.App.Core
{
	public enum DownloadResult
	{
		Success,
		Failed,
		Cancelled
	}
	public interface IAppDownloader
	{
		Task<DownloadResult> DownloadApp(string version, string url);
	}
}
