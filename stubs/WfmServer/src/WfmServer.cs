// Stand-in replacement of the workforce-management server, written from the app's request classes
// (PELDAVIK.WFM.API 005-008 and the clock manager requests in 011). Own code: ASP.NET Core's Kestrel
// on 127.0.0.1, state in memory, seeded from seed.json beside it. Start, sign-in and session checks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace WfmStub
{
	/// <summary>A running server: its address and its state. Dispose stops it.</summary>
	public sealed partial class WfmServer : IDisposable
	{
		const string SessionCookie = "REFSSessionID";
		readonly WebApplication m_app;

		public Uri BaseUri { get; }
		public Store State { get; }

		/// <summary>Starts the server on 127.0.0.1:port (0 picks a free port), seeded from seedPath or the seed.json beside the assembly.</summary>
		public static WfmServer Start(int port, string seedPath = null)
		{
			return new WfmServer(port, seedPath ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
		}

		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
			using (var server = Start(port, args.Length > 1 ? args[1] : null))
			{
				Console.WriteLine($"WfmServer listening on {server.BaseUri} (server version {server.State.Version}); Ctrl+C stops it.");
				server.m_app.WaitForShutdown();
			}
		}

		WfmServer(int port, string seedPath)
		{
			State = new Store(JsonNode.Parse(File.ReadAllText(seedPath)).AsObject());
			var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
			builder.Logging.ClearProviders();
			builder.WebHost.UseKestrel(o => o.Listen(IPAddress.Loopback, port));
			m_app = builder.Build();
			MapSession(m_app);
			MapEss(m_app);
			MapClock(m_app);
			MapMgr(m_app);
			MapDm(m_app);
			MapApp(m_app);
			MapMgrDetails(m_app);
			MapApprovals(m_app);
			m_app.StartAsync().GetAwaiter().GetResult();
			var address = m_app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
			BaseUri = new Uri(address.TrimEnd('/') + "/");
		}

		public void Dispose()
		{
			m_app.StopAsync().GetAwaiter().GetResult();
			((IDisposable)m_app).Dispose();
		}

		#region Replies
		/// <summary>The server's reply envelope: status 0 and the payload under data.</summary>
		static IResult Ok(JsonNode data) => Json(new JsonObject { ["status"] = 0, ["message"] = "Success", ["data"] = data });

		static IResult Json(JsonNode body, int code = 200) => Results.Text(body?.ToJsonString() ?? "{}", "application/json", Encoding.UTF8, code);

		/// <summary>A refusal in the public API's error shape (read by ResultExtensions).</summary>
		static IResult Error(int code, string errorCode, string message) =>
			Json(new JsonObject { ["errors"] = new JsonArray(new JsonObject { ["errorCode"] = errorCode, ["userMessage"] = message, ["devMessage"] = message }) }, code);

		static IResult Denied() => Results.Text("<html><body>Session expired, redirecting to login</body></html>", "text/html", Encoding.UTF8, 401);

		static async Task<JsonObject> Body(HttpContext ctx)
		{
			var text = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
			return string.IsNullOrWhiteSpace(text) ? new JsonObject() : JsonNode.Parse(text) as JsonObject ?? new JsonObject();
		}
		#endregion

		#region Session
		/// <summary>The signed-in employee of this request (session cookie, or Basic credentials for the clock API), or null.</summary>
		JsonObject Who(HttpContext ctx)
		{
			if (ctx.Request.Cookies.TryGetValue(SessionCookie, out var token))
			{
				lock (State) { if (State.Sessions.TryGetValue(token, out var id)) return State.Employee(id); }
			}
			var auth = ctx.Request.Headers.Authorization.ToString();
			if (auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
			{
				var pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6).Trim())).Split(':', 2);
				return pair.Length == 2 ? State.CheckPassword(pair[0], pair[1]) : null;
			}
			return null;
		}

		/// <summary>Runs the handler for a signed-in employee (one whose password has expired only where expired is allowed), else answers 401.</summary>
		RequestDelegate Auth(Func<HttpContext, JsonObject, Task<IResult>> handler, bool expired = false) => async ctx =>
		{
			var me = Who(ctx);
			var result = me == null || (bool?)me["passwordExpired"] == true && !expired ? Denied() : await handler(ctx, me);
			await result.ExecuteAsync(ctx);
		};

		RequestDelegate Auth(Func<HttpContext, JsonObject, IResult> handler) => Auth((ctx, me) => Task.FromResult(handler(ctx, me)));

		void MapSession(WebApplication app)
		{
			// PELDAVIKSessionService.SignIn: form loginName/password (or rpopentoken); REFSSessionID cookie on success.
			app.MapPost("/data/login", async ctx =>
			{
				var form = ctx.Request.HasFormContentType ? await ctx.Request.ReadFormAsync() : null;
				string login = form?["loginName"], password = form?["password"], token = form?["rpopentoken"];
				JsonObject me;
				lock (State) { me = !string.IsNullOrEmpty(token) && State.Sessions.TryGetValue(token, out var id) ? State.Employee(id) : State.CheckPassword(login, password); }
				if (me == null)
				{
					await Json(new JsonObject { ["status"] = 1200, ["message"] = "Invalid username or password" }, 401).ExecuteAsync(ctx);
					return;
				}
				var session = Guid.NewGuid().ToString("N");
				lock (State) { State.Sessions[session] = (int)me["id"]; }
				ctx.Response.Headers.Append("Set-Cookie", new[] { $"{SessionCookie}={session}; path=/; HttpOnly", $"PELDAVIK-CSRF={Guid.NewGuid():N}; path=/" });
				// An expired password is refused with status 1201; its session serves the password change alone.
				if ((bool?)me["passwordExpired"] == true)
				{
					await Json(new JsonObject { ["status"] = 1201, ["message"] = "Password has expired" }, 401).ExecuteAsync(ctx);
					return;
				}
				await Ok(new JsonObject { ["hasPages"] = true, ["siteId"] = State.SiteId, ["module"] = "ess" }).ExecuteAsync(ctx);
			});
			app.MapGet("/rp/logout", ctx =>
			{
				if (ctx.Request.Cookies.TryGetValue(SessionCookie, out var token)) lock (State) { State.Sessions.Remove(token); }
				ctx.Response.Cookies.Delete(SessionCookie);
				return Results.Text("<html><body>Signed out</body></html>", "text/html").ExecuteAsync(ctx);
			});
			app.MapPost("/data/rp/admin/sessionKeepAlive", Auth((ctx, me) => Json(new JsonObject { ["status"] = 0 })));
			// PELDAVIKVersionService scrapes the release from the "about" page's sitemgr-versions table.
			app.MapGet("/about", () => Results.Text($"<html><body><table id=\"sitemgr-versions\"><tr><td>version</td><td><span class=\"versionInfo\">Release {State.Version}</span></td></tr></table></body></html>", "text/html"));
			// Read by PELDAVIKSessionData.FromJS, PELDAVIKModule.FromJS and the session's page list.
			app.MapGet("/portal/globals.js", Auth((ctx, me) => Results.Text(State.GlobalsJs(me), "application/javascript")));
			app.MapPost("/data/changePassword", Auth(async (ctx, me) =>
			{
				var form = await ctx.Request.ReadFormAsync();
				int status = State.ChangePassword(me, form["oldPwd"], form["newPwd"], form["confirmPwd"]);
				return Json(new JsonObject { ["status"] = status, ["message"] = status == 0 ? "Success" : "Password not changed" });
			}, true));
			app.MapPost("/wfmauth/sendresetpasswordemail", async ctx =>
			{
				var body = await Body(ctx);
				bool known = State.RequestReset((string)body["Username"]);
				await (known ? Json(new JsonObject()) : Error(404, "UserNotFound", "No such user")).ExecuteAsync(ctx);
			});
			// Site settings, local time, client settings and feature configuration read when a module opens a site.
			app.MapPost("/data/sitemgr/services/BusinessUnit.asmx/GetSite", Auth((ctx, me) => Ok(new JsonArray(State.SiteSettings()))));
			app.MapPost("/data/bossitemgr/services/BusinessUnit.asmx/GetLocalTimeBySite", Auth((ctx, me) => Ok(Store.Stamp(DateTime.Now))));
			app.MapPost("/data/sitemgr/services/BusinessUnit.asmx/GetAllJobsForSite", Auth((ctx, me) => Ok(State.Jobs())));
			app.MapPost("/data/sitemgr/services/BusinessUnit.asmx/GetDepartmentsByAuthorizedJobs", Auth((ctx, me) => Ok(State.Seed["departments"].DeepClone())));
			app.MapPost("/data/ess/services/TnA.asmx/GetClientSettings", Auth((ctx, me) => Ok(State.Seed["clientSettings"].DeepClone())));
			app.MapGet("/data/ess/api/featureconfiguration", Auth((ctx, me) => Ok(State.Features("ESS"))));
			app.MapPost("/data/sitemgr/services/FeatureConfiguration.asmx/GetFeatureConfiguration", Auth((ctx, me) =>
				(bool?)me["manager"] == true ? Ok(State.Features(null)) : Error(403, "NotAuthorized", "Site manager only")));
		}
		#endregion
	}
}
