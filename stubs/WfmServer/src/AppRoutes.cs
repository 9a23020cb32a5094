// Stand-in replacement of the workforce-management server, written from the app's request classes:
// what the app reads beside the signed-in session - the customer's app configuration (010
// JalvaviaDownloadRequest), the careers page and the app manager's versions (004 GetAppRequest,
// GetListRequest) with their builds' downloads, all from the seed.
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
			// The build a DownloadUrl names, as the package the device installs: an archive (as an apk is) holding its manifest.
			app.MapGet("/app/download/{token}", (string token) =>
			{
				var build = (State.Seed["appBuilds"]?.AsArray() ?? new JsonArray()).FirstOrDefault(b => (string)b["token"] == token);
				if (build == null)
					return Results.NotFound();
				var package = new System.IO.MemoryStream();
				using (var archive = new System.IO.Compression.ZipArchive(package, System.IO.Compression.ZipArchiveMode.Create, true))
				using (var manifest = new System.IO.StreamWriter(archive.CreateEntry("AndroidManifest.xml").Open()))
					manifest.Write($"<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\" package=\"{build["bundleId"]}\" android:versionName=\"{build["version"]}\" />");
				return Results.File(package.ToArray(), "application/vnd.android.package-archive", $"{build["bundleId"]}.v{build["version"]}.apk");
			});
		}

		/// <summary>The seeded builds of the app (all apps when bundleId is null) on the platform, oldest first.</summary>
		System.Collections.Generic.IEnumerable<JsonNode> Builds(string bundleId, string platform) =>
			(State.Seed["appBuilds"]?.AsArray() ?? new JsonArray()).Where(b => (bundleId == null || (string)b["bundleId"] == bundleId) && (string)b["platform"] == platform)
				.OrderBy(b => System.Version.Parse((string)b["version"]));
	}
}
