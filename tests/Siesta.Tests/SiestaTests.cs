/*
 * Checks the Siesta REST client end to end against an in-process loopback server that records each
 * hit's method, path, body and content type. The attributed request classes at the top describe
 * routes: a path template with `{}` tokens, optional allowed verbs, and optional fixed header
 * fields. The tests show how the client fills those templates, moves the remaining properties into
 * the query, encodes form bodies, and picks JSON or XML from the reply's content type. They also
 * cover error and unreachable replies, the offline queue that stores a request on disk and sends
 * it once the connection returns, and the stub client that answers from files.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Consortium.Model.AppManager;
using Siesta.Client;
using Siesta.Queueing;
using Xunit;

namespace Siesta.Tests
{
	/// <summary>
	/// `Id` fills the `{Id}` token in the path, and `Filter`, which has no token, is sent as a
	/// query parameter.
	/// </summary>
	[RestRoute("/items/{Id}", "GET")]
	public class ItemRequest
	{
		public int Id { get; set; }
		public string Filter { get; set; }
	}

	/// <summary>
	/// No verbs are listed, so the route accepts whichever method the call uses.
	/// </summary>
	[RestRoute("/everything")]
	public class AnyMethodRequest
	{
	}

	public class Item
	{
		public string Name { get; set; }
	}

	/// <summary>
	/// The fixed Content-Type header makes the client send the properties as a form-encoded body
	/// instead of JSON.
	/// </summary>
	[RestRoute("/forms", "POST")]
	[RestHeaderField("Content-Type", "application/x-www-form-urlencoded")]
	public class FormRequest
	{
		public string Name { get; set; }
		public int Count { get; set; }
	}

	public class SiestaTests
	{
		/// <summary>
		/// Every test builds its client this way, over a real HTTP client and aimed at the
		/// loopback's base address.
		/// </summary>
		private static SiestaClient Client(Uri uri) => new SiestaClient(new SiestaHttpClient()) { BaseUri = uri };

		[Fact]
		public async Task RestRouteFillsTokensAndQueryAndReadsJson()
		{
			using var server = new Loopback { Reply = h => (200, "application/json; charset=utf-8", "{\"Name\":\"seven\"}") };
			var reply = await Client(server.Uri).Get<Item>(new ItemRequest { Id = 7, Filter = "open" });

			Assert.Equal(200, reply.Code);
			Assert.Equal("seven", reply.Object.Name);
			var hit = Assert.Single(server.Hits);
			Assert.Equal(("GET", "/items/7?Filter=open"), (hit.Method, hit.Path));
		}

		[Fact]
		public async Task RouteWithoutVerbsAnswersEveryMethod()
		{
			using var server = new Loopback { Reply = h => (200, "application/json", "{}") };
			await Client(server.Uri).Post<Item>(new AnyMethodRequest());

			Assert.Equal(("POST", "/everything"), (server.Hits.Single().Method, server.Hits.Single().Path));
		}

		[Fact]
		public async Task QueryValueWithAnAmpersandStaysOneValue()
		{
			using var server = new Loopback { Reply = h => (200, "application/json", "{}") };
			await Client(server.Uri).Get<Item>(new ItemRequest { Id = 7, Filter = "R&D" });

			// The ampersand is percent-encoded as `%26`, so the server sees one `Filter` value
			// rather than a second parameter.
			Assert.Equal("/items/7?Filter=R%26D", server.Hits.Single().Path);
		}

		[Fact]
		public async Task ConsortiumRouteIsUsedForAppManagerRequests()
		{
			using var server = new Loopback { Reply = h => (200, "application/json", "{\"App\":{\"Version\":\"2.1\"},\"DownloadUrl\":\"d\"}") };
			var reply = await Client(server.Uri).Get<GetAppResponse>(new GetAppRequest { BundleId = "com.calnotec", Platform = "android" });

			Assert.Equal("2.1", reply.Object.App.Version);
			// The app-manager request's route puts bundle id and platform in the path, and its
			// `PreRelease` flag is sent in the query even when false.
			Assert.Equal("/app/latest/com.calnotec/android?PreRelease=False", server.Hits.Single().Path);
		}

		[Fact]
		public async Task XmlReplyIsDeserialised()
		{
			using var server = new Loopback { Reply = h => (200, "text/xml", "<Item><Name>xml</Name></Item>") };
			// The `text/xml` content type makes the client deserialise the reply as XML, using
			// element names as property names.
			var reply = await Client(server.Uri).Get<Item>("/item.xml");

			Assert.Equal("xml", reply.Object.Name);
		}

		[Fact]
		public async Task FormBodyIsSentWithItsContentType()
		{
			// With no `Reply` set, the loopback's default answer counts as a success, as the
			// assertion below relies on.
			using var server = new Loopback();
			var reply = await Client(server.Uri).Post<string>(new FormRequest { Name = "a b", Count = 2 });

			Assert.True(reply.Success);
			var hit = server.Hits.Single();
			// In the form body a space is encoded as `%20`, not `+`, and the fields keep their
			// declared order.
			Assert.Equal(("POST", "/forms", "Name=a%20b&Count=2"), (hit.Method, hit.Path, hit.Body));
			Assert.StartsWith("application/x-www-form-urlencoded", hit.ContentType);
		}

		[Fact]
		public async Task FailedCallsGiveErrorReplies()
		{
			using var server = new Loopback { Reply = h => (500, "application/json", "{\"Name\":\"broken\"}") };
			var client = Client(server.Uri);
			var reply = await client.Get<Item>("/fail");
			Assert.Equal(500, reply.Code);
			Assert.False(reply.Success);
			Assert.Null(reply.Object);

			// Port 1 on loopback has nothing listening, so the call fails before any HTTP status
			// exists and reports a negative code instead of throwing.
			client.BaseUri = new Uri("http://127.0.0.1:1/");
			var unreachable = await client.Get<Item>("/fail");
			Assert.True(unreachable.Code < 0);
		}

		[Fact]
		public async Task QueueStoresRequestWhileOfflineAndSendsItWhenBack()
		{
			using var server = new Loopback();
			var files = new TempFiles();
			var client = Client(server.Uri);
			client.HasConnection = false;
			// With the client offline, the queue persists the request under Documents/Queues, in a
			// file named after the queue.
			var queue = new SiestaQueue(new SiestaQueue.Desc { Name = "punches", Client = client, Storage = new SiestaFileQueueStore(files), FailedDelayIncreaseMs = 100 });

			var pending = queue.Post<string>("/punch", new Item { Name = "in" });
			var stored = Path.Combine(files.DocumentsPath, "Queues", "punches.json");
			// The queue writes its file in the background, so the test polls every 50 ms for up to
			// 100 tries (about 5 seconds) until the file holds the request.
			for (int i = 0; i < 100 && !(File.Exists(stored) && File.ReadAllText(stored).Contains("/punch")); i++)
			{
				await Task.Delay(50);
			}
			Assert.Contains("/punch", File.ReadAllText(stored));
			Assert.Empty(server.Hits);

			client.HasConnection = true;
			// Restoring the connection lets the queue send the stored request. The pending task
			// completes with the server's reply, and the queue is expected to be empty afterwards.
			var reply = await pending.WaitAsync(TimeSpan.FromSeconds(20));

			Assert.True(reply.Success);
			Assert.Equal("{\"Name\":\"in\"}", server.Hits.Single().Body);
			Assert.Equal(0, queue.QueuerCount);
		}

		[Fact]
		public async Task StubClientAnswersFromStubFilesOr404()
		{
			var files = new TempFiles();
			// A stub file is looked up under StubData, by verb and by the path with slashes turned
			// into underscores; its `Body` field is the reply object. The query `?x=1` on the call
			// below still finds this file.
			files.WriteText("assets://StubData/GET/api_items.json", "{\"Body\":{\"Name\":\"stubbed\"}}");
			var client = new SiestaClient(new StubClient(files)) { BaseUri = new Uri(StubClient.STUB_BASE_URI) };

			var found = await client.Get<Item>("/api/items?x=1");
			// No stub file exists for this path, so the stub client answers 404.
			var missing = await client.Get<Item>("/api/none");

			Assert.Equal("stubbed", found.Object.Name);
			Assert.Equal(404, missing.Code);
		}
	}
}
