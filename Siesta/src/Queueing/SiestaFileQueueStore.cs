/*
 * Saves named request queues as versioned JSON files, one per name, in a Queues folder under the
 * file system's documents path. Retrieve returns an empty queue when the file is missing, empty,
 * of another version or fails to read or parse, so callers never receive null. Store serializes a
 * snapshot of the queue and reports success as a bool.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Siesta.Queueing
{
    public class SiestaFileQueueStore : ISiestaQueueStore
	{
		#region Constants
		private class QueueFile
		{
			public int Version { get;set; }
			public SiestaQueue.Queuer[] Queue { get; set; }
		}
		#endregion

		#region Fields
		private ISiestaFiles m_fileSystem;

		private readonly string c_path;
		/// <summary>
		/// Never assigned, so it stays 0: stored files carry Version 0 and only files with Version
		/// 0 are read back.
		/// </summary>
		private readonly int c_version;
		#endregion

		public SiestaFileQueueStore(ISiestaFiles fileSystem)
		{
			// A null file system leaves the path null; Store then returns false, and Retrieve's
			// catch returns an empty queue.
			c_path = fileSystem == null ? null : Path.Combine(fileSystem.DocumentsPath, "Queues");
			m_fileSystem = fileSystem;
		}

		public async Task<Queue<SiestaQueue.Queuer>> Retrieve(string name)
		{
			try
			{
				string target = GetPath(name);
				if (!m_fileSystem.Exists(target))
				{
					return new Queue<SiestaQueue.Queuer>();
				}

				string text = m_fileSystem.ReadText(target);

				if (string.IsNullOrEmpty(text))
				{
					return new Queue<SiestaQueue.Queuer>();
				}

				QueueFile data = JsonConvert.DeserializeObject<QueueFile>(text);

				if (data == null || data.Version != c_version)
				{
					Log.Warn("Found data for queue {0} but there was a version mismatch. Not using.", name);
					return new Queue<SiestaQueue.Queuer>();
				}

				Log.Debug("Found {0} items in queue {1}", data.Queue.Length, name);

				// The array keeps queue order, so the first stored item is dequeued first again.
				return new Queue<SiestaQueue.Queuer>(data.Queue);
			}
			catch (Exception error)
			{
				Log.Error(error);
				return new Queue<SiestaQueue.Queuer>();
			}
		}

		public async Task<bool> Store(string name, Queue<SiestaQueue.Queuer> queue)
		{
			if (queue == null) { return false; }

			string text = null;
			try
			{
				QueueFile data = new QueueFile()
				{
					Version = c_version,
					Queue = queue.ToArray(),
				};

				text = JsonConvert.SerializeObject(data);
			}
			catch (Exception error)
			{
				Log.Error(error);
				return false;
			}

			if (m_fileSystem != null)
			{
				string target = GetPath(name);
				return m_fileSystem.WriteText(target, text);
			}
			return false;
		}

		private string GetPath(string name)
		{
			return Path.Combine(c_path, name + ".json");
		}
	}
}
