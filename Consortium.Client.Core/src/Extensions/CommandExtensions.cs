using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace Consortium.Client.Core.Extensions
{
	public static class CommandExtensions
	{
		/// <summary>
		/// Executes the command; an exception thrown by a command that runs its target through
		/// reflection is rethrown as the target's own exception, with its stack.
		/// </summary>
		public static void ExecuteWithRethrow(this ICommand command, object parameter)
		{
			try
			{
				command.Execute(parameter);
			}
			catch (TargetInvocationException ex) when (ex.InnerException != null)
			{
				ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
			}
		}
	}
}
