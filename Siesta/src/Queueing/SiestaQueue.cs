/*
 * Wraps another client so that each Send is queued, saved to storage and sent in order by a single
 * background worker, with retries, growing delays after failures and expiry. Each request becomes
 * a Queuer whose WaitAsync task the caller awaits. The worker peeks the head and invokes Process
 * for that queuer's body type through reflection; Process dequeues the head on success, expiry or
 * spent retries, or else moves it to the back or retries it in place. The queue is loaded lazily
 * by ValidateQueue and saved after each item and on Stop; Start, Pause and Stop take one semaphore
 * in turn.
 */
using Siesta.Utility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Siesta.Queueing
{
	public class SiestaQueue : SiestaClientBase
	{
		#region Constants
		/// <summary>
		/// Constructor settings; Name, Client and Storage must be set or the constructor throws,
		/// and the rest take the defaults below.
		/// </summary>
		public class Desc
		{
			//Required
			public string Name { get; set; }
			public SiestaClientBase Client { get; set; }
			public ISiestaQueueStore Storage { get; set; }

			//Optional
			public bool AutoStart { get; set; }
			public bool UseRoundRobin { get; set; }
			public int MaxRetries { get; set; }
			public int ExpiryHours { get; set; }
			/// <summary>
			/// Null sets no cap; a number ends the worker after that many send attempts since the
			/// last Start or worker start.
			/// </summary>
			public int? MaxSendAttempts { get; set; }
			/// <summary>
			/// Added to an item's delay on each failure, e.g. 500, 1000, 1500ms, until MaxDelayMs
			/// caps it, 30 seconds by default.
			/// </summary>
			public int FailedDelayIncreaseMs { get; set; }
			public int MaxDelayMs { get; set; }

			public Desc()
			{
				Name = null;
				Client = null;
				Storage = null;
				AutoStart = true;
				UseRoundRobin = true;
				MaxRetries = 5;
				ExpiryHours = 24;
				MaxSendAttempts = null;
				FailedDelayIncreaseMs = 500;
				MaxDelayMs = 1000*30; //30 Seconds
			}
		}

		/// <summary>
		/// One queued request with its retry budget, expiry, earliest next send time and a
		/// completion source the caller awaits; the storage file holds an array of this base type,
		/// and BodyType picks the reply type.
		/// </summary>
		public class Queuer
		{
			#region Variables
			private int m_delay = 0;
			#endregion

			public Queuer(RestRequest request, int maxRetries, DateTime? expries, Type bodyType)
			{
				Request = request;
				Expires = expries;
				MaxRetries = maxRetries;
				BodyType = bodyType;

				CompletionSource = new TaskCompletionSource<object>();
				ValidSendTime = null;
			}

			public Queuer(RestRequest request, int maxRetries, DateTime? expries)
				: this(request, maxRetries, expries, typeof(object))
			{
			}

			public Queuer(RestRequest request, int maxRetries)
				: this(request, maxRetries, null, typeof(object))
			{
			}

			/// <summary>
			/// Defaults to five retries, no expiry and object as the body type.
			/// </summary>
			public Queuer()
				: this(null, 5, null, typeof(object))
			{
			}

			#region Variables
			public RestRequest Request { get; set; }

			public Type BodyType { get; set; }
			public int MaxRetries { get; set; }
			public DateTime? Expires { get; set; }
			public DateTime? ValidSendTime { get; set; }

			private TaskCompletionSource<object> CompletionSource { get; set; }
			#endregion

			public virtual Task WaitAsync()
			{
				return CompletionSource.Task;
			}

			/// <summary>
			/// Compared with local time, matching CreateExpires, which builds Expires from
			/// DateTime.Now.
			/// </summary>
			public bool HasExpried()
			{
				if (Expires.HasValue)
				{
					return Expires.Value <= DateTime.Now;
				}
				return false;
			}

			public bool HasHitMaxRetries()
			{
				return MaxRetries <= 0;
			}

			/// <summary>
			/// Adds the increase to the accumulated delay, caps it, sets ValidSendTime that far
			/// ahead and spends one retry; e.g. with 500 and 1200 the delays go 500, 1000, 1200.
			/// Returns false once retries reach zero; the callers in this class do not use the
			/// result.
			/// </summary>
			public bool OnAttemptFailed(int delayIncrease, int maxDelay)
			{
				m_delay += delayIncrease;
				m_delay = Math.Min(m_delay, maxDelay);
				ValidSendTime = DateTime.Now.AddMilliseconds(m_delay);

				Log.Debug("{0} failed so delay {1}ms before sending again. Will be allowed to send after {2}", Request.Route, m_delay, ValidSendTime.ToString());

				MaxRetries--;
				return !HasHitMaxRetries();
			}

			/// <summary>
			/// Reads Result from the Task&lt;RestReply&lt;BodyType&gt;&gt; by reflection, converts
			/// it with the reply's static generic Cast at object, and completes the waiter in
			/// finally, with null if any step failed or the result is not a
			/// RestReply&lt;object&gt;.
			/// </summary>
			public virtual async Task OnCompleted(Task task)
			{
				object output = default(object);
				try
				{
					object reply = Type.GetType(string.Format("System.Threading.Tasks.Task`1[[Siesta.RestReply`1[[{0}]], Siesta]]", BodyType.AssemblyQualifiedName)).GetTypeInfo().GetDeclaredProperty("Result").GetMethod.Invoke(task, null);
					output = reply.GetType().GetTypeInfo().GetDeclaredMethod("Cast").MakeGenericMethod(typeof(object)).Invoke(null, new[] { reply });
				}
				catch (Exception error)
				{
					Log.Error(error, "Could not cast return data");
				}
				finally
				{
					CompletionSource.TrySetResult(output as RestReply<object>);
				}
			}
		}

		/// <summary>
		/// Typed queuer made by Send; its own completion source hides the base one, so WaitAsync
		/// yields the Task&lt;RestReply&lt;T&gt;&gt; that Enqueue casts back.
		/// </summary>
		public class Queuer<T> : Queuer where T : class
		{
			public Queuer(RestRequest request, int maxRetries, DateTime? expries)
				: base(request, maxRetries, expries)
			{
				CompletionSource = new TaskCompletionSource<RestReply<T>>();
				BodyType = typeof(T);
			}

			public Queuer(RestRequest request, int maxRetries)
				: base(request, maxRetries)
			{
				CompletionSource = new TaskCompletionSource<RestReply<T>>();
				BodyType = typeof(T);
			}

			private TaskCompletionSource<RestReply<T>> CompletionSource { get; set; }

			public override Task WaitAsync()
			{
				return CompletionSource.Task;
			}

			/// <summary>
			/// The worker calls this only after awaiting the task without error, and Process ran
			/// with T as BodyType, so the cast and await give the finished reply.
			/// </summary>
			public override async Task OnCompleted(Task task)
			{
				Task<RestReply<T>> typedTask = task as Task<RestReply<T>>;
				CompletionSource.TrySetResult(await typedTask);
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Zero until the queue has been loaded from storage.
		/// </summary>
		public int QueuerCount
		{
			get
			{
				lock (m_queueLock)
				{
					return m_queue == null ? 0 : m_queue.Count;
				}
			}

		}

		/// <summary>
		/// Set by Start or AutoStart, cleared by Stop or on reaching MaxSendAttempts; while false,
		/// CheckRunning starts no worker.
		/// </summary>
		private bool CanRun { get; set; }

		private bool HasQueuers
		{
			get
			{
				return QueuerCount > 0;
			}
		}

		#region Basic Options
		public bool UseRoundRobin { get; set; }

		public int MaxRetries { get; set; }

		public int ExpiryHours { get; set; }

		private int? MaxSendAttempts { get; set; }
		/// <summary>
		/// Attempts since the last Start or worker start, compared against MaxSendAttempts in
		/// ProcessQueue.
		/// </summary>
		private int SessionSendAttempts { get; set; }
		#endregion

		#region Advanced mode options
		public int FailedDelayIncreaseMs { get; set; }
		public int MaxDelayMs { get; set; }
		#endregion
		#endregion

		#region Fields
		private SiestaClientBase m_client;
		private Queue<Queuer> m_queue;
		private ISiestaQueueStore m_storage;

		private readonly string c_name;

		/// <summary>
		/// Open generic Process&lt;T&gt;, closed over each item's BodyType by the worker because
		/// the reply type is known only per item.
		/// </summary>
		private MethodInfo m_processMethod;

		/// <summary>
		/// Pause sets m_pauseToken and m_pause. At the top of its loop the worker completes
		/// m_pauseWaiter so Pause can return, then awaits the token until Start or Stop completes
		/// m_pause, and afterwards clears all three.
		/// </summary>
		private Task m_pauseToken;
		private TaskCompletionSource<object> m_pause;
		private TaskCompletionSource<object> m_pauseWaiter;

		private Task m_workerTask;
		private CancellationTokenSource m_workerCancellation;

		/// <summary>
		/// Set only while a load from storage runs, so concurrent ValidateQueue callers await the
		/// same load.
		/// </summary>
		private Task m_queueLoadingTask;
		/// <summary>
		/// Completed and then set to null once constructor loading and any auto start finish;
		/// WaitForStartup awaits it only while it is set.
		/// </summary>
		private TaskCompletionSource<RestReply<object>> m_startUpWait;
		#endregion

		#region Lock
		private object m_queueLock = new object();
		private object m_workerTaskLock = new object();
		private object m_queueLoadingLock = new object();
		/// <summary>
		/// Keeps storage reads and writes from overlapping, so a save never runs during the initial
		/// load or during another save.
		/// </summary>
		private SemaphoreSlim m_saveMutex = new SemaphoreSlim(1);
		/// <summary>
		/// Lets only one of Start, Pause or Stop run at a time.
		/// </summary>
		private SemaphoreSlim m_runningStateMutex = new SemaphoreSlim(1);
		#endregion

		#region Constructor and Destructor
		/// <summary>
		/// Validates and copies the settings, then loads and auto-starts in a continuation, so the
		/// constructor returns before the queue is ready; later calls wait through WaitForStartup
		/// or ValidateQueue.
		/// </summary>
		public SiestaQueue(Desc desc)
			: base(null)
		{
			if (string.IsNullOrEmpty(desc.Name)) { throw new ArgumentNullException("name"); }
			if (desc.Storage == null) { throw new ArgumentNullException("storage"); }
			if (desc.Client == null) { throw new ArgumentNullException("client"); }

			m_storage = desc.Storage;
			m_client = desc.Client;

			c_name = desc.Name;
			UseRoundRobin = desc.UseRoundRobin;
			MaxRetries = desc.MaxRetries;
			ExpiryHours = desc.ExpiryHours;
			CanRun = desc.AutoStart;
			MaxSendAttempts = desc.MaxSendAttempts;
			FailedDelayIncreaseMs = desc.FailedDelayIncreaseMs;
			MaxDelayMs = desc.MaxDelayMs;
			SessionSendAttempts = 0;

			m_processMethod = typeof(SiestaQueue).GetTypeInfo().GetDeclaredMethod(nameof(Process));

			m_startUpWait = new TaskCompletionSource<RestReply<object>>();
			ValidateQueue().ContinueWith(async t =>
			{
				if (CanRun)
				{
					await Start().ConfigureAwait(false);
				}
				m_startUpWait.TrySetResult(null);
				m_startUpWait = null;
			});
		}

		public SiestaQueue(string name, ISiestaQueueStore storage, ISiestaSend send, ISiestaLogger logger, bool autoStart)
			: this(new Desc()
			{
				Name = name,
				Storage = storage,
				Client = new SiestaClient(send, logger),
				AutoStart = autoStart,
			})
		{
		}

		public SiestaQueue(string name, ISiestaQueueStore storage, ISiestaSend send, bool autoStart)
			: this(new Desc()
			{
				Name = name,
				Storage = storage,
				Client = new SiestaClient(send),
				AutoStart = autoStart,
			})
		{
		}
		#endregion

		#region Client Passthrough
		/// <summary>
		/// These members forward to the wrapped client, which performs every real send; without a
		/// client, getters return 0, null or false and setters do nothing.
		/// </summary>
		public override int TimeoutMs
		{
			get
			{
				if (m_client != null)
				{
					return m_client.TimeoutMs;
				}
				return 0;
			}
			set
			{
				if (m_client != null)
				{
					m_client.TimeoutMs = value;
				}
			}
		}

		public override Uri BaseUri
		{
			get
			{
				if (m_client != null)
				{
					return m_client.BaseUri;
				}
				return null;
			}
			set
			{
				if (m_client != null)
				{
					m_client.BaseUri = value;
				}
			}
		}

		public override bool DeserialiseOnError
		{
			get
			{
				return m_client != null && m_client.DeserialiseOnError;
			}
			set
			{
				if (m_client != null)
				{
					m_client.DeserialiseOnError = value;
				}
			}
		}

		public override bool HasConnection
		{
			get
			{
				return m_client != null && m_client.HasConnection;
			}
			set
			{
				if (m_client != null)
				{
					m_client.HasConnection = value;
				}
			}
		}

		public override CookieContainer Cookies
		{
			get
			{
				if (m_client != null)
				{
					return m_client.Cookies;
				}
				return null;
			}
			set
			{
				if (m_client != null)
				{
					m_client.Cookies = value;
				}
			}
		}

		public override void RegisterSerializer(ISiestaSerializer serializer, bool makeDefault = false)
		{
			m_client.RegisterSerializer(serializer, makeDefault);
			InternalRegisterSerializer(serializer, makeDefault);
		}

		public override void RegisterRouter(ISiestaRouter router)
		{
			m_client.RegisterRouter(router);
			InternalRegisterRouter(router);
		}

		public override void SetAuthentication(string username, string password)
		{
			m_client.SetAuthentication(username, password);
		}

		public override void SetAuthentication(string username, string password, Uri host)
		{
			m_client.SetAuthentication(username, password, host);
		}

		public override void SetAuthenticationHeader(string type, string token)
		{
			m_client.SetAuthenticationHeader(type, token);
		}

		public override void SetAuthenticationHeader(string type, string token, Uri host)
		{
			m_client.SetAuthenticationHeader(type, token, host);
		}

		public override void ClearAuthentication()
		{
			m_client.ClearAuthentication();
		}

		public override void ClearAuthentication(Uri host)
		{
			m_client.ClearAuthentication(host);
		}

		public override void ClearCookies()
		{
			m_client.ClearCookies();
		}

		public override void SetTrustUnsignedSSL(bool trust)
		{
			m_client.SetTrustUnsignedSSL(trust);
		}
		#endregion

		/// <summary>
		/// Waits for startup, any in-flight load and then the worker present at that moment; a
		/// worker that already cleared itself, or one started later, is not awaited.
		/// </summary>
		public async Task WaitTillEnd()
		{
			await WaitForStartup().ConfigureAwait(false);

			/*If we are still loading wait till we're done*/
			if (m_queueLoadingTask != null)
			{
				await m_queueLoadingTask.ConfigureAwait(false);
			}

			if (m_workerTask != null)
			{
				await m_workerTask.ConfigureAwait(false);
			}
		}

		private async Task WaitForStartup()
		{
			if (m_startUpWait != null)
			{
				await m_startUpWait.Task.ConfigureAwait(false);//We are still starting so wait for us to startup before continuing
			}
		}

		#region Start/Stop/Pause
		/// <summary>
		/// The cap stays set for later Start calls until it is replaced.
		/// </summary>
		public Task<IEnumerable<Task>> Start(int maxSendAttempts)
		{
			MaxSendAttempts = maxSendAttempts;
			return Start();
		}

		/// <summary>
		/// Releases any pause, loads the queue if needed and starts a worker if items are waiting,
		/// then returns the completion tasks of the items queued now, so awaiting them all waits
		/// for the current backlog.
		/// </summary>
		public async Task<IEnumerable<Task>> Start()
		{
			await m_runningStateMutex.WaitAsync().ConfigureAwait(false);

			CanRun = true;
			SessionSendAttempts = 0;
			if (m_pause != null)
			{
				m_pause.TrySetResult(null);
			}
			await ValidateQueue().ConfigureAwait(false);
			CheckRunning();

			m_runningStateMutex.Release();

			return await GetTasks().ConfigureAwait(false);
		}

		/// <summary>
		/// Does not return until the worker reaches its pause check. Each pass through the loop
		/// checks once; with no live worker it returns at once and the next worker pauses.
		/// </summary>
		public async Task Pause()
		{
			await m_runningStateMutex.WaitAsync().ConfigureAwait(false);
			await WaitForStartup().ConfigureAwait(false);

			// The worker checks m_pauseToken; Start or Stop completes m_pause to resume it.
			m_pause = new TaskCompletionSource<object>();
			m_pauseToken = m_pause.Task;

			m_pauseWaiter = new TaskCompletionSource<object>();
			Task waiter = m_pauseWaiter.Task;
			Task worker;
			lock (m_workerTaskLock)
			{
				worker = m_workerTask;
			}
			if (worker != null)
			{
				// Also returns if the worker ends without reaching the check, e.g. when it empties
				// the queue first.
				await Task.WhenAny(waiter, worker).ConfigureAwait(false);
			}
			m_runningStateMutex.Release();
		}

		/// <summary>
		/// Clears CanRun, cancels the worker and releases any pause so a paused worker wakes and
		/// can reach its cancellation check, waits for the worker to end, disposes the token
		/// source, then saves the queue.
		/// </summary>
		public async Task Stop()
		{
			await m_runningStateMutex.WaitAsync().ConfigureAwait(false);

			CanRun = false;

			lock (m_workerTaskLock)
			{
				if (m_workerCancellation != null)
				{
					m_workerCancellation.Cancel();

					if (m_pause != null)
					{
						m_pause.TrySetResult(null);
					}
				}
			}

			// ProcessQueue catches its own errors, but cancellation exceptions are swallowed here
			// too, should the task end that way.
			if (m_workerTask != null)
			{
				try
				{
					await m_workerTask.ConfigureAwait(false);
				}
				catch (TaskCanceledException) { }
				catch (AggregateException) { }
			}

			if (m_workerCancellation != null)
			{
				m_workerCancellation.Dispose();
				m_workerCancellation = null;
			}

			await Serialize().ConfigureAwait(false);

			m_runningStateMutex.Release();
		}
		#endregion

		#region Worker Control
		private void CheckRunning()
		{
			if (!CanRun || m_queue == null)
			{
				return;
			}

			lock (m_queueLock)
			{
				if (m_queue.Count <= 0)
				{
					return;
				}
			}

			lock (m_workerTaskLock)
			{
				if (CanRun) //Make sure we can run still
				{
					if (m_workerTask == null || m_workerTask.IsCompleted || m_workerTask.IsCanceled || m_workerTask.IsFaulted)
					{
						m_workerCancellation = new CancellationTokenSource();
						m_workerTask = Task.Run(ProcessQueue);
					}
				}
			}
		}

		/// <summary>
		/// Snapshot of waiters for the items queued now; items added later are not included.
		/// </summary>
		private async Task<IEnumerable<Task>> GetTasks()
		{
			await ValidateQueue().ConfigureAwait(false);

			lock (m_queueLock)
			{
				List<Task> output = new List<Task>();
				foreach (Queuer q in m_queue)
				{
					output.Add(q.WaitAsync());
				}
				return output;
			}
		}
		#endregion

		#region Send
		/// <summary>
		/// The task completes when the worker finishes this item, possibly after many retries, not
		/// when it is queued; while the queue is stopped, it stays pending.
		/// </summary>
		public async override Task<RestReply<T>> Send<T>(RestRequest request)
		{
			await ValidateQueue().ConfigureAwait(false);

			SetFullRoute(request);

			return await Enqueue<T>(request).ConfigureAwait(false);
		}

		/// <summary>
		/// Expiry is stamped now: with ExpiryHours 24, Process drops the item as timed out if it
		/// reaches it after 24 hours.
		/// </summary>
		private Task<RestReply<T>> Enqueue<T>(RestRequest request) where T : class
		{
			Queuer<T> queuer = null;

			lock (m_queueLock)
			{
				queuer = new Queuer<T>(request, MaxRetries, CreateExpires());
				m_queue.Enqueue(queuer);
			}

			CheckRunning();
			// The cast holds because Queuer<T>.WaitAsync returns its typed task.
			return queuer.WaitAsync() as Task<RestReply<T>>;
		}

		/// <summary>
		/// Never returns a reply: it records the failure, puts the item at the back and throws
		/// TaskCanceledException, which the worker swallows, leaving the caller's waiter pending
		/// until a later attempt completes it.
		/// </summary>
		private Task<RestReply<T>> EnqueueRetry<T>(Queuer request) where T : class
		{
			lock (m_queueLock)
			{
				request.OnAttemptFailed(FailedDelayIncreaseMs, MaxDelayMs);
				m_queue.Enqueue(request);
			}

			throw new TaskCanceledException("Canceled task as request failed and task needs to be added to the end of the queue");
		}

		/// <summary>
		/// The worker passes the current head of the queue, so each Dequeue here removes next;
		/// expired or exhausted items end with a timed-out reply rather than an exception.
		/// </summary>
		public async Task<RestReply<T>> Process<T>(Queuer next, CancellationToken ct) where T : class
		{
			Log.Debug("Processing: " + next.Request.Route);

			if (next.HasExpried())
			{
				Log.Debug("Processed HasExpried: " + next.Request.Route);

				lock (m_queueLock)
				{
					m_queue.Dequeue();
				}

				return RestReply<T>.CreateTimedOut("Queued request has expired");
			}

			if (next.HasHitMaxRetries())
			{
				Log.Debug("Processed HasHitMaxRetries: " + next.Request.Route);

				lock (m_queueLock)
				{
					m_queue.Dequeue();
				}

				return RestReply<T>.CreateTimedOut("Queued request run out of retires");
			}

			// Waits out the backoff set by OnAttemptFailed; e.g. a ValidSendTime 800ms ahead waits
			// 800ms, and one already past sends at once.
			if (next.ValidSendTime.HasValue)
			{
				TimeSpan delay = next.ValidSendTime.Value - (DateTime.Now);
				int delayMs = (int)delay.TotalMilliseconds;
				if (delayMs > 0)
				{
					Log.Debug("Wait {0}ms before sending {1}", delayMs, next.Request.Route);
					await Task.Delay(delay);
				}
			}

			RestReply<T> reply = await m_client.Send<T>(next.Request).ConfigureAwait(false);

			if (reply.Success)
			{
				Log.Debug("Processed Success: " + next.Request.Route);

				lock (m_queueLock)
				{
					m_queue.Dequeue();
				}

				return reply;
			}
			else
			{
				Log.Debug("Processed: {0} but failed re-adding", next.Request.Route);

				//Task failed
				ct.ThrowIfCancellationRequested();

				// Round robin moves the failed head to the back so other items go first; otherwise
				// the same item is retried in place by recursion until it succeeds, expires or
				// uses up its retries.
				if (UseRoundRobin)
				{
					Queuer failed;
					lock (m_queueLock)
					{
						failed = m_queue.Dequeue();
					}
					return await EnqueueRetry<T>(failed).ConfigureAwait(false);
				}
				else
				{
					next.OnAttemptFailed(FailedDelayIncreaseMs, MaxDelayMs);
					return await Process<T>(next, m_workerCancellation.Token).ConfigureAwait(false);
				}
			}
		}

		/// <summary>
		/// Zero or negative ExpiryHours means items never expire.
		/// </summary>
		private DateTime? CreateExpires()
		{
			if (ExpiryHours > 0)
			{
				return DateTime.Now.AddHours(ExpiryHours);
			}

			return null;
		}
		#endregion

		/// <summary>
		/// Being async void, it returns to the caller at the first await, before Stop finishes; the
		/// client is disposed only after Stop has saved the queue.
		/// </summary>
		protected override async void Dispose(bool disposing)
		{
			if (Disposed) { return; }

			if (disposing)
			{
				await Stop();

				/*Dispose managed resources.*/
				if (m_client != null)
				{
					m_client.Dispose();
					m_client = null;
				}

				if (m_workerCancellation != null)
				{
					m_workerCancellation.Dispose();
					m_workerCancellation = null;
				}
			}

			base.Dispose(disposing);
		}

		#region Worker Task
		/// <summary>
		/// While items remain, the loop honours a pause, enforces the send cap, runs Process for
		/// the head, completes its waiter and saves. A normal exit clears m_workerTask so
		/// CheckRunning can start a new worker, and every exit path saves once more.
		/// </summary>
		private async Task ProcessQueue()
		{
			try
			{
				SessionSendAttempts = 0;
				Log.Debug("Started processing queue");

				await ValidateQueue().ConfigureAwait(false);
				while (HasQueuers)
				{
					if (m_pauseToken != null)
					{
						Log.Debug("Processing queue paused");
						m_pauseWaiter.TrySetResult(null);
						m_pauseWaiter = null;
						await m_pauseToken.ConfigureAwait(false);
						m_pauseToken = null;
						m_pause = null;
						Log.Debug("Processing queue unpaused");
					}

					// With MaxSendAttempts 3, the fourth pass clears CanRun and throws, ending the
					// worker through the OperationCanceledException catch below.
					if (MaxSendAttempts != null && SessionSendAttempts >= MaxSendAttempts.Value)
					{
						CanRun = false;
						throw new TaskCanceledException(string.Format("We have finished processing {0} items of the {1} items we where allowed to process", SessionSendAttempts, MaxSendAttempts.Value));
					}

					Queuer work = null;
					lock (m_queueLock)
					{
						work = m_queue.Peek();
					}
					// Closing Process over the item's BodyType makes the result a
					// Task<RestReply<BodyType>>, the shape OnCompleted expects.
					object uncastTask = m_processMethod.MakeGenericMethod(work.BodyType).Invoke(this, new object[] { work, m_workerCancellation.Token });
					try
					{
						// Counts attempts, not successes; a failed send that is re-queued counts
						// too.
						SessionSendAttempts++;
						Task task = uncastTask as Task;
						await task.ConfigureAwait(false);
						await work.OnCompleted(task).ConfigureAwait(false);
					}
					catch (TaskCanceledException) { }
					await Serialize().ConfigureAwait(false);

					// Checked only while items remain and only after the save, so a stop between
					// items leaves the queue stored.
					if (HasQueuers)
					{
						m_workerCancellation.Token.ThrowIfCancellationRequested();
					}
				}
				Log.Debug("Worker exiting");

				lock (m_workerTaskLock)
				{
					m_workerTask = null;
					m_workerCancellation = null;
				}
			}
			catch (OperationCanceledException) { } // Do nothing
			catch (Exception error)
			{
				Log.Error(error, "Worker exiting. See exception for more information");
			}
			Log.Debug("ProcessQueue finally Serialize");
			await Serialize().ConfigureAwait(false);
		}
		#endregion

		#region Save/Load
		/// <summary>
		/// Storage errors are logged and swallowed, so a failed save does not end the worker.
		/// </summary>
		private async Task Serialize()
		{
			try
			{
				await m_saveMutex.WaitAsync().ConfigureAwait(false);
				await m_storage.Store(c_name, m_queue).ConfigureAwait(false);
			}
			catch (Exception error)
			{
				Log.Error(error, "Failed to store queue");
			}
			finally
			{
				m_saveMutex.Release();
			}
		}

		/*Asynronousley setup the queue */
		private async Task ValidateQueue()
		{
			// The first caller to find the queue unloaded starts RetrieveQueue; later callers
			// await that same task, and once m_queue is set, every call returns at once.
			lock (m_queueLoadingLock)
			{
				lock (m_queueLock)
				{
					if (m_queue != null) { return; }

					if (m_queueLoadingTask == null)
					{
						m_queueLoadingTask = RetrieveQueue();
					}
				}
			}

			await m_queueLoadingTask.ConfigureAwait(false);

			lock (m_queueLoadingLock)
			{
				m_queueLoadingTask = null;
			}
		}

		/// <summary>
		/// Holds the save mutex during the read so no save writes the file mid-load; the loaded
		/// queue then replaces m_queue under its lock.
		/// </summary>
		private async Task RetrieveQueue()
		{
			try
			{
				await m_saveMutex.WaitAsync().ConfigureAwait(false);
				Queue<Queuer> q = await m_storage.Retrieve(c_name).ConfigureAwait(false);
				lock (m_queueLock)
				{
					m_queue = q;
				}
			}
			finally
			{
				m_saveMutex.Release();
			}
		}
		#endregion
	}
}
