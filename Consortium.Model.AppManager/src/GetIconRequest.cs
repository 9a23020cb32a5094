/*
 * GET request whose Guid Id is taken from the /app/icon/{Id} path segment.
 */
using System;
using Consortium.Model.Engine;

namespace Consortium.Model.AppManager
{
	[ConsortiumRoute("/app/icon/{Id}", "GET")]
	public class GetIconRequest
	{
		public Guid Id { get; set; }
	}

}
