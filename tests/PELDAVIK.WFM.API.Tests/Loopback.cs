/*
 * Lets API tests run a real SiestaClient against a local HttpListener that gives every request the
 * same reply, status and content type, and records what was sent. ServerVersion supplies a fixed
 * version to services that read IJDAVersionService, with no network call.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Services.Abstract;
using Siesta;
using Siesta.Client;

namespace PELDAVIK.WFM.API.Tests
{
	/// <summary>
	/// A loopback HTTP server that answers every request with one reply and keeps the last request,
	/// and a real SiestaClient pointed at it.
	/// </summary>
	sealed class Loopback : IDisposable
	{
		readonly HttpListener m_listener = new HttpListener();
		/// <summary>
		/// Overwritten by each request, so they describe only the latest one; Urls keeps the method
		/// and path of every request.
		/// </summary>
		public string Method, Url, Body;
		public readonly ConcurrentBag<string> Urls = new ConcurrentBag<string>();
		public readonly ISiestaClient Client;

		public Loopback(string reply, int status = 200, string contentType = "application/json")
		{
			// Port 0 lets the operating system pick a free port, which the listener then takes
			// once the probe stops.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			m_listener.Prefixes.Add($"http://127.0.0.1:{port}/");
			m_listener.Start();
			Task.Run(async () =>
			{
				while (m_listener.IsListening)
				{
					var ctx = await m_listener.GetContextAsync();
					Method = ctx.Request.HttpMethod;
					Url = ctx.Request.Url.PathAndQuery;
					Body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
					Urls.Add(Method + " " + Url);
					var bytes = Encoding.UTF8.GetBytes(reply);
					ctx.Response.StatusCode = status;
					ctx.Response.ContentType = contentType;
					ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
					ctx.Response.Close();
				}
			});
			// Created after the listener has started, with its base address at the same port.
			Client = new SiestaClient(new SiestaHttpClient());
			Client.SetBaseUri(new Uri($"http://127.0.0.1:{port}/"), null);
		}

		public void Dispose()
		{
			m_listener.Close();
			Client.Dispose();
		}
	}

	sealed class ServerVersion : IJDAVersionService
	{
		public ServerVersion(PELDAVIKVersion version) { this.Version = version; }
		public string RawVersion { get; set; }
		public PELDAVIKVersion Version { get; set; }
		public int MajorVersion { get; set; }
		public string VersionString { get; set; }
		/// <summary>
		/// Does nothing, so Version keeps the value given to the constructor and the other
		/// properties stay at their defaults unless set.
		/// </summary>
		public Task FetchVersionInformation(ISiestaClient client) { return Task.CompletedTask; }
	}
}
