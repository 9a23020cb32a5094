/*
 * Lets a caller stop waiting on a task when a token fires. The task races a TaskCompletionSource
 * that the token completes, and if that wins, OperationCanceledException is thrown while the task
 * itself keeps running.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Siesta.Extensions
{
	static class TaskExtensions
	{
		public static async Task<T> WithCancellation<T>(this Task<T> task, CancellationToken cancellationToken)
		{
			var tcs = new TaskCompletionSource<bool>();
			using (cancellationToken.Register(s => ((TaskCompletionSource<bool>)s).TrySetResult(true), tcs))
				if (task != await Task.WhenAny(task, tcs.Task))
					throw new OperationCanceledException(cancellationToken);
			return await task;
		}
	}
}
