using System;
using System.Windows.Input;

namespace Consortium.Client.Core
{
	/// <summary>A bindable command that runs an action; it can always execute.</summary>
	public class ConsortiumCommand : ICommand
	{
		private readonly Action m_action;

		public ConsortiumCommand(Action action)
		{
			m_action = action;
		}

		public event EventHandler CanExecuteChanged { add { } remove { } }

		public bool CanExecute(object parameter) => true;

		public void Execute(object parameter) => m_action();
	}

	/// <summary>A bindable command that runs an action with the typed parameter.</summary>
	public class ConsortiumCommand<T> : ICommand
	{
		private readonly Action<T> m_action;

		public ConsortiumCommand(Action<T> action)
		{
			m_action = action;
		}

		public event EventHandler CanExecuteChanged { add { } remove { } }

		public bool CanExecute(object parameter) => parameter == null || parameter is T;

		public void Execute(object parameter) => m_action((T)parameter);
	}
}
