using System;
using System.Threading;
using System.Threading.Tasks;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    /// <summary>
    /// Runs a single logout timer; each Run replaces the previous one.
    /// </summary>
    public class TimeoutService : ITimeoutService
    {
        private CancellationTokenSource m_cancelationTokenSource;

        /// <summary>
        /// An Action delegate that is invoked when the timeout has lapsed.  
        /// </summary>
        public Action LogoutAutomaticallyAction { get; set; }

        /// <summary>
        /// Cancel the running timeout.
        /// </summary>
        public void Cancel()
        {
            m_cancelationTokenSource?.Cancel();
        }

        /// <summary>
        /// Starts the timeout handler.  
        /// </summary>
        /// <param name="period">A TimeSpan object which specifies how long to wait before invoking the LogoutAutomaticallyAction.</param>
        public void Run(TimeSpan period)
        {
            // The previous timer is cancelled as the new source replaces it, so only the
            // latest Run can trigger the logout.
            CancellationTokenSource source = new CancellationTokenSource();
            Interlocked.Exchange(ref m_cancelationTokenSource, source)?.Cancel();
            CancellationToken token = source.Token;

            Task.Run(async () => 
            {
                // A zero period cancels any running timer and starts none, which disables the
                // automatic logout.
                if (period == TimeSpan.FromMinutes(0))
                {
                    return;
                }

                // When cancelled, Task.Delay throws inside the background task and the action is
                // not invoked.
                await Task.Delay(period, token);
                // This check covers a cancellation that arrives just after the delay completes.
                if (!token.IsCancellationRequested)
                {
                    LogoutAutomaticallyAction?.Invoke();
                }
            });
        }
    }
}
