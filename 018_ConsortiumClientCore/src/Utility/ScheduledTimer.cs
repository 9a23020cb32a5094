using System;

namespace Consortium.Client.Core
{
	/// <summary>A running timer; Dispose stops it.</summary>
	public class Timer : IDisposable
	{
		private readonly System.Threading.Timer m_timer;

		internal Timer(TimeSpan due, TimeSpan period, Action action)
		{
			m_timer = new System.Threading.Timer(_ => action(), null, due, period);
		}

		public void Dispose() => m_timer.Dispose();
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
