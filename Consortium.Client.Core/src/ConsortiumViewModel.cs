using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using Consortium.Client.Core.Utility;
using TinyIoC;

namespace Consortium.Client.Core
{
	/// <summary>
	/// How a view is put on screen; the platform presenter decides what each means there.
	/// </summary>
	public enum ViewShowType
	{
		Auto,
		Default,
		Push,
		Replace,
		Resetting,
		Dialog,
		Modal,
		ModalRoot,
		Cover,
		OverlayHorizontal
	}

	public enum ViewCloseType
	{
		Back,
		CloseStack
	}

	/// <summary>
	/// The platform's navigation. Show builds the view model with <see cref="ConsortiumViewModel.Create"/>;
	/// Close runs OnViewClosed, hands the result to the view model below with
	/// <see cref="ConsortiumViewModel.DeliverReturn"/> and disposes the closed one.
	/// </summary>
	public interface IConsortiumPresenter
	{
		void Show(Type viewModelType, IDictionary<string, string> parameters, ViewShowType showType, Type attachTarget, ConsortiumViewModel source);
		void Close(ConsortiumViewModel viewModel, ViewCloseType closeType);
	}

	/// <summary>
	/// Base of every view model: property change notification, navigation through the presenter,
	/// parameters in as an IConfiguration and results back to the view model below.
	/// </summary>
	public abstract class ConsortiumViewModel : INotifyPropertyChanged, IDisposable
	{
		private ILogger m_logger;

		public event PropertyChangedEventHandler PropertyChanged;

		protected ILogger Logger { get { return m_logger ?? (m_logger = TinyIoCContainer.Current.Resolve<ILogger>()); } }

		/// <summary>Set by SetReturnParameters or Close; read by the view model returned to.</summary>
		public IConfiguration ReturnParameters { get; private set; }

		/// <summary>A typed result from Close, passed to the returned-to view model's OnReturn(T).</summary>
		public object ReturnValue { get; private set; }

		/// <summary>
		/// Resolves the view model with its services and hands it the parameters: first to its public
		/// Init, if it has one, by parameter name (any case), then to OnViewInit.
		/// </summary>
		public static ConsortiumViewModel Create(Type viewModelType, IDictionary<string, string> parameters)
		{
			var viewModel = (ConsortiumViewModel)TinyIoCContainer.Current.Resolve(viewModelType);
			var init = viewModelType.GetMethods().FirstOrDefault(m => m.Name == "Init" && !m.IsStatic);
			init?.Invoke(viewModel, init.GetParameters().Select(p => parameters?.FirstOrDefault(e => string.Equals(e.Key, p.Name, StringComparison.OrdinalIgnoreCase)).Value is string v
				? Convert.ChangeType(v, Nullable.GetUnderlyingType(p.ParameterType) ?? p.ParameterType) : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
			viewModel.OnViewInit(new ConfigurationStore(parameters));
			return viewModel;
		}

		public virtual void OnViewInit(IConfiguration values) { }
		public virtual void OnViewOpened() { }
		public virtual void OnViewPaused() { }
		public virtual void OnViewReload() { }
		public virtual void OnViewClosed() { }
		public virtual void OnViewWillReturn(IConfiguration values) { }
		public virtual void OnViewDidReturn(IConfiguration values) { }

		/// <summary>
		/// Called on this view model when the one above it closed: a public OnEarlyReturn taking the
		/// typed result, OnViewWillReturn, a public OnReturn taking it, then OnViewDidReturn. A
		/// <see cref="Params"/> result is passed as separate arguments.
		/// </summary>
		public void DeliverReturn(ConsortiumViewModel closed)
		{
			var values = closed.ReturnParameters ?? new ConfigurationStore();
			if (!values.HasValue("from"))
				values.SetString("from", closed.GetType().Name);
			var args = closed.ReturnValue is Params list ? list.Values : closed.ReturnValue == null ? null : new[] { closed.ReturnValue };
			InvokeReturn("OnEarlyReturn", args);
			OnViewWillReturn(values);
			InvokeReturn("OnReturn", args);
			OnViewDidReturn(values);
		}

		private void InvokeReturn(string name, object[] args)
		{
			if (args == null)
				return;
			GetType().GetMethods().FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length &&
				m.GetParameters().Select((p, i) => p.ParameterType.IsInstanceOfType(args[i])).All(x => x))?.Invoke(this, args);
		}

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
		{
			RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
		}

		/// <summary>Tells bindings that every property may have changed (an empty property name).</summary>
		protected void RaiseModelChanged()
		{
			RaisePropertyChanged(string.Empty);
		}

		/// <summary>The values for the view model below; a <see cref="Params"/> goes to its OnReturn instead.</summary>
		protected void SetReturnParameters(object parameters)
		{
			if (parameters is Params)
				ReturnValue = parameters;
			else
				ReturnParameters = new ConfigurationStore(MethodUtility.ToJsonParameters(this, parameters));
		}

		protected void ShowViewModel<T>(object parameters = null, ViewShowType show = ViewShowType.Auto) where T : ConsortiumViewModel
		{
			ShowViewModel(typeof(T), parameters, show);
		}

		protected void ShowViewModel<T>(ViewShowType show) where T : ConsortiumViewModel
		{
			ShowViewModel(typeof(T), null, show);
		}

		protected virtual void ShowViewModel(Type viewModelType, object parameters = null, ViewShowType show = ViewShowType.Replace, Type attachTarget = null)
		{
			TinyIoCContainer.Current.Resolve<IConsortiumPresenter>().Show(viewModelType, MethodUtility.ToJsonParameters(this, parameters), show, attachTarget, this);
		}

		public void Close(ViewCloseType closeType = ViewCloseType.Back)
		{
			TinyIoCContainer.Current.Resolve<IConsortiumPresenter>().Close(this, closeType);
		}

		/// <summary>
		/// An anonymous object or dictionary becomes the return parameters; anything else is a typed
		/// result for OnReturn.
		/// </summary>
		public void Close(object result)
		{
			if (MethodUtility.IsParameterObject(result))
				SetReturnParameters(result);
			else
				ReturnValue = result;
			Close();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) { }
	}
}
