// Stand-in replacement of the workforce-management server, written from the app's request classes:
// what the app reads beside the signed-in session - the customer's app configuration (010
// JalvaviaDownloadRequest), the careers page and the app manager's versions (004 GetAppRequest,
// GetListRequest), all from the seed.
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace WfmStub
{
	public sealed partial class WfmServer
	{
		void MapApp(WebApplication app)
		{
			// JalvaviaDownloadConfigurationService: the environment's JalvaviaConfigEnvironmentUrl is this address.
			app.MapGet("/config/", () => Json(new JsonObject { ["Settings"] = State.Seed["appConfiguration"]?.DeepClone() ?? new JsonObject() }));
			// The careers page that the app's CareersPageUrl names.
			app.MapGet("/careers", () => Results.Text((string)State.Seed["careersPage"] ?? "", "text/html"));
			// The app manager: the newest published build of the app on the platform, and every build.
			app.MapGet("/app/latest/{bundleId}/{platform}", (HttpContext ctx, string bundleId, string platform) =>
			{
				var latest = Builds(bundleId, platform).LastOrDefault();
				var download = $"{ctx.Request.Scheme}://{ctx.Request.Host}/app/download/{latest?["token"]}";
				return latest == null ? Results.NotFound() : Json(new JsonObject
				{
					["App"] = new JsonObject { ["Version"] = (string)latest["version"] }, ["DownloadUrl"] = download, ["DownloadLink"] = download, ["IsMandatory"] = false
				});
			});
			app.MapGet("/app/list/{platform}", (string platform) =>
				Json(new JsonObject { ["Apps"] = new JsonArray(Builds(null, platform).Select(b => (JsonNode)new JsonObject { ["Version"] = (string)b["version"] }).ToArray()) }));
		}

		/// <summary>The seeded builds of the app (all apps when bundleId is null) on the platform, oldest first.</summary>
		System.Collections.Generic.IEnumerable<JsonNode> Builds(string bundleId, string platform) =>
			(State.Seed["appBuilds"]?.AsArray() ?? new JsonArray()).Where(b => (bundleId == null || (string)b["bundleId"] == bundleId) && (string)b["platform"] == platform)
				.OrderBy(b => System.Version.Parse((string)b["version"]));
	}
}
