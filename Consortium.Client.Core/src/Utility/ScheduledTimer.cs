using System;
using System.Collections.Generic;

namespace Consortium.Client.Core
{
	/// <summary>A running timer; Dispose stops it. A one-shot is kept until it has run or is disposed.</summary>
	public class Timer : IDisposable
	{
		private static readonly HashSet<Timer> s_oneShots = new HashSet<Timer>();
		private readonly System.Threading.Timer m_timer;

		internal Timer(TimeSpan due, TimeSpan period, Action action)
		{
			bool oneShot = period == System.Threading.Timeout.InfiniteTimeSpan;
			if (oneShot)
				lock (s_oneShots) s_oneShots.Add(this);
			m_timer = new System.Threading.Timer(_ => { if (oneShot) Release(); action(); }, null, due, period);
		}

		private void Release() { lock (s_oneShots) s_oneShots.Remove(this); }

		public void Dispose() { Release(); m_timer.Dispose(); }
	}

	public static class ScheduledTimer
	{
		/// <summary>Runs <paramref name="action"/> once after <paramref name="delay"/>.</summary>
		public static Timer CreateOneShot(TimeSpan delay, Action action) =>
			new Timer(delay, System.Threading.Timeout.InfiniteTimeSpan, action);

		/// <summary>Runs <paramref name="action"/> every <paramref name="interval"/>, first after one interval.</summary>
		public static Timer CreateRepeating(TimeSpan interval, Action action) => new Timer(interval, interval, action);
	}
}
