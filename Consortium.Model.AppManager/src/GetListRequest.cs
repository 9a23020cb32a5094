/*
 * GET request bound to /app/list/{Platform}, with Device and PreRelease outside the path, plus a
 * response wrapping an AppModel sequence.
 */
using System.Collections.Generic;
using Consortium.Model.Engine;

namespace Consortium.Model.AppManager
{
    [ConsortiumRoute("/app/list/{Platform}", "GET")]
	public class GetListRequest
	{
		public string Platform { get; set; }

		public string Device { get; set; }

		public bool PreRelease { get; set; }
	}

	public class GetListResponse
	{
		public IEnumerable<AppModel> Apps { get; set; }
	}
}
