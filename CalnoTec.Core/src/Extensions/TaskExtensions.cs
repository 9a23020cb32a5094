using System.Threading.Tasks;

namespace CalnoTec.Core.Extensions
{
	public static class TaskExtensions
	{
		/// <summary>
		/// Explicitly discards a task, suppressing CS4014
		/// </summary>
		public static void IgnoreResult(this Task task)
		{
		}
	}
}
