/*
 * Defines the GET request bound to the /app/latest/{BundleId}/{Platform} template and the response
 * shape returned for it.
 */
using Consortium.Model.Engine;

namespace Consortium.Model.AppManager
{
	[ConsortiumRoute("/app/latest/{BundleId}/{Platform}", "GET")]
	public class GetAppRequest 
	{
		public string BundleId { get; set; }

		public string Platform { get; set;}

		/// <summary>
		/// Not a route segment, so it is not filled from the path template.
		/// </summary>
		public string Device { get; set; }

		public bool PreRelease { get; set; }

		public string CurrentVersion { get; set; }
	}

	public class GetAppResponse
	{
		public AppModel App { get; set; }

		public string DownloadUrl { get; set; }

		public string DownloadLink { get; set; }

		public string IconLink { get; set; }

		public bool IsMandatory { get; set; }
	}
}
