using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Siesta.Tests
{
	/// <summary>A loopback HTTP server for tests: records each request and answers with Reply.</summary>
	public sealed class Loopback : IDisposable
	{
		public record Hit(string Method, string Path, string Body, string ContentType, WebHeaderCollection Headers);

		private readonly HttpListener m_listener = new HttpListener();
		public readonly ConcurrentQueue<Hit> Hits = new ConcurrentQueue<Hit>();
		/// <summary>
		/// Tests may replace this; it is called on the serving loop after the Hit is already
		/// queued.
		/// </summary>
		public Func<Hit, (int Code, string ContentType, string Body)> Reply = h => (200, "application/json", "{}");
		public Uri Uri { get; }

		public Loopback()
		{
			// Port 0 lets the OS choose a free port; the socket is stopped so HttpListener can
			// bind it.
			var socket = new TcpListener(IPAddress.Loopback, 0);
			socket.Start();
			int port = ((IPEndPoint)socket.LocalEndpoint).Port;
			socket.Stop();
			Uri = new Uri($"http://127.0.0.1:{port}/");
			m_listener.Prefixes.Add(Uri.ToString());
			m_listener.Start();
			Task.Run(Serve);
		}

		private async Task Serve()
		{
			while (m_listener.IsListening)
			{
				HttpListenerContext ctx;
				// Once Dispose closes the listener, this await throws, which ends the loop.
				try { ctx = await m_listener.GetContextAsync(); } catch { return; }
				// The whole body is read before Reply runs, so the Hit carries it.
				var body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
				var hit = new Hit(ctx.Request.HttpMethod, ctx.Request.Url.PathAndQuery, body, ctx.Request.ContentType, (WebHeaderCollection)ctx.Request.Headers);
				Hits.Enqueue(hit);
				var (code, type, text) = Reply(hit);
				var bytes = Encoding.UTF8.GetBytes(text);
				ctx.Response.StatusCode = code;
				ctx.Response.ContentType = type;
				ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
				ctx.Response.Close();
			}
		}

		public void Dispose() => m_listener.Close();
	}

	/// <summary>ISiestaFiles over a temporary folder; "assets://" maps into it too.</summary>
	public sealed class TempFiles : ISiestaFiles
	{
		public string DocumentsPath { get; } = Directory.CreateTempSubdirectory().FullName;
		public string DownloadsPath => DocumentsPath;
		private string Map(string path) => path.Replace("assets://", DocumentsPath + "/");
		public string ReadText(string path) => File.ReadAllText(Map(path));
		public bool Exists(string path) => File.Exists(Map(path));
		public bool WriteText(string path, string text)
		{
			// Creating the parent folder first lets nested paths be written.
			Directory.CreateDirectory(Path.GetDirectoryName(Map(path)));
			File.WriteAllText(Map(path), text);
			return true;
		}
	}
}
