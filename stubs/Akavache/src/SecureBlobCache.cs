// Stand-in for the Akavache library, written from this app's callers only (010 AkavacheService):
// an in-memory object store keyed by string, entries kept as JSON bytes passed through the
// encryption provider, with creation time and optional expiry. Each call starts at once and
// its observable replays the outcome, so a call nobody subscribes to (Vacuum) still runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Splat;

namespace Akavache
{
	public class SecureBlobCache
	{
		class Entry
		{
			public byte[] Data;
			public DateTimeOffset CreatedAt;
			public DateTimeOffset? ExpiresAt;
			public bool Expired(DateTimeOffset now) { return ExpiresAt.HasValue && ExpiresAt.Value <= now; }
		}

		readonly Dictionary<string, Entry> m_entries = new Dictionary<string, Entry>();

		/// <summary>Answers the stored object; when the key is missing or expired, stores and answers what fetchFunc makes.</summary>
		public IObservable<T> GetOrCreateObject<T>(string key, Func<T> fetchFunc)
		{
			return Run(async () =>
			{
				Entry entry = Find(key);
				if (entry != null)
					return await Read<T>(entry);
				T value = fetchFunc();
				await Write(key, value, null);
				return value;
			});
		}

		/// <summary>Answers when the key was stored, or null when it is missing or expired.</summary>
		public IObservable<DateTimeOffset?> GetCreatedAt(string key)
		{
			Entry entry = Find(key);
			return Observable.Return(entry == null ? (DateTimeOffset?)null : entry.CreatedAt);
		}

		/// <summary>Stores the object under the key until the expiration has passed.</summary>
		public IObservable<Unit> InsertObject<T>(string key, T value, TimeSpan expiration)
		{
			return Run(async () => { await Write(key, value, DateTimeOffset.Now + expiration); return Unit.Default; });
		}

		public IObservable<Unit> Invalidate(string key)
		{
			lock (m_entries)
				m_entries.Remove(key);
			return Observable.Return(Unit.Default);
		}

		public IObservable<Unit> InvalidateAll()
		{
			lock (m_entries)
				m_entries.Clear();
			return Observable.Return(Unit.Default);
		}

		/// <summary>Drops every expired entry.</summary>
		public IObservable<Unit> Vacuum()
		{
			var now = DateTimeOffset.Now;
			lock (m_entries)
				foreach (var key in m_entries.Where(x => x.Value.Expired(now)).Select(x => x.Key).ToList())
					m_entries.Remove(key);
			return Observable.Return(Unit.Default);
		}

		Entry Find(string key)
		{
			lock (m_entries)
			{
				Entry entry;
				if (!m_entries.TryGetValue(key, out entry))
					return null;
				if (!entry.Expired(DateTimeOffset.Now))
					return entry;
				m_entries.Remove(key);
				return null;
			}
		}

		async Task Write<T>(string key, T value, DateTimeOffset? expiresAt)
		{
			byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value));
			var provider = Provider();
			if (provider != null)
				data = await provider.EncryptBlock(data);
			lock (m_entries)
				m_entries[key] = new Entry { Data = data, CreatedAt = DateTimeOffset.Now, ExpiresAt = expiresAt };
		}

		async Task<T> Read<T>(Entry entry)
		{
			byte[] data = entry.Data;
			var provider = Provider();
			if (provider != null)
				data = await provider.DecryptBlock(data);
			return JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(data));
		}

		static IEncryptionProvider Provider()
		{
			return Locator.Current.GetService<IEncryptionProvider>();
		}

		static IObservable<T> Run<T>(Func<Task<T>> work)
		{
			return Task.Run(work).ToObservable();
		}
	}
}
