using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
#pragma warning disable 1998

namespace Siesta
	{
	/// <summary>
	/// A stub client that allows you to control whether and how a request is fulfilled.
	/// </summary>
	public class ControllableStubClient : StubClient
		{
		/// <summary>
		/// Event that, if non-null is invoked on every request. Return true to fulfill the request, or false to cancel it.
		/// </summary>
		public event Func<RestRequest, Boolean> OnCanSend;
		private readonly Queue<Int32> m_responseCodes = new Queue<Int32>();

		/// <summary>
		/// Constructor.
		/// </summary>
		public ControllableStubClient(ISiestaFiles files) : base(files)
			{
			}

		/// <summary>
		/// Adds an HTTP code to the queue.
		/// If <see cref="OnCanSend"/> is null, the next request that finds the queue non-empty
		/// receives a failure response with the first queued status code, which is then removed from the queue.
		/// </summary>
		public void EnqueueCode(Int32 code)
			{
			m_responseCodes.Enqueue(code);
			}

		/// <summary>
		/// Adds all of the provided HTTP codes to the queue.
		/// If <see cref="OnCanSend"/> is null, each request that finds the queue non-empty
		/// receives a failure response with the first queued status code, which is then removed from the queue.
		/// </summary>
		public void EnqueueCodeRange(IEnumerable<Int32> codes)
			{
			// Codes are enqueued in enumeration order; an empty sequence leaves the queue
			// unchanged.
			foreach (Int32 code in codes)
				m_responseCodes.Enqueue(code);
			}

		/// <inheritdoc />
		public override async Task<RestReply<T>> Send<T>(RestRequest request)
			{
			// A subscribed handler takes precedence, so queued codes are neither returned nor
			// removed while one is attached.
			if (OnCanSend != null)
				{
				// With several subscribers, only the last handler's return value decides the
				// outcome.
				if (OnCanSend(request))
					return await base.Send<T>(request);

				// The 300 ms delay keeps a cancelled reply from completing synchronously, as a
				// real request would not.
				await Task.Delay(300);
				return RestReply<T>.CreateCanceled("Cotrolled cancel");
				}

			// Once the queue is empty, requests fall through to the base stub, so each queued code
			// affects exactly one request.
			if (m_responseCodes.Count > 0)
				{
				Int32 code = m_responseCodes.Dequeue();
				// ResponseMs below is fixed at 300 to match this delay rather than measured.
				await Task.Delay(300);
				return
					new RestReply<T>
						{
						Code = code,
						Message = "Cotrolled failure",
						Object = null,
						Content = null,
						Headers = new Dictionary<String, String>(),
						ResponseMs = 300
						};
				}

			return await base.Send<T>(request);
			}
		}
	}
