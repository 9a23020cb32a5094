using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Consortium.Client.Core;

namespace Consortium.Client.Droid
{
	/// <summary>
	/// Navigation on Android. The view of a view model is the class of the app's assemblies named
	/// after it without "Model" (SettingsViewModel: SettingsView), looked up for the view model's
	/// base types too. An activity view is started; a fragment view goes into the running target
	/// of its AttachTarget type (the top one), or into a newly started activity of that type.
	/// </summary>
	public class DroidPresenter : IConsortiumPresenter
	{
		private const string c_key = "consortium.viewmodel";
		private static readonly Dictionary<string, ConsortiumViewModel> s_pending = new Dictionary<string, ConsortiumViewModel>();
		private readonly List<Assembly> m_assemblies;
		private readonly List<Entry> m_stack = new List<Entry>();
		private List<Action> m_deferred;

		private class Entry
		{
			public ConsortiumViewModel ViewModel;
			public IConsortiumViewSource View;
			public IConsortiumViewTarget Target;
		}

		public DroidPresenter(IEnumerable<Assembly> assemblies)
		{
			m_assemblies = assemblies.Distinct().ToList();
		}

		/// <summary>The view models shown, the top one last.</summary>
		public IEnumerable<ConsortiumViewModel> ViewModels { get { lock (ActivityHost.Stack) return m_stack.Select(e => e.ViewModel).ToList(); } }

		/// <summary>The view model an activity was started for (called in its OnCreate).</summary>
		public static ConsortiumViewModel TakeViewModel(Intent intent)
		{
			var key = intent?.Extras.GetString(c_key);
			lock (s_pending)
			{
				if (key == null || !s_pending.TryGetValue(key, out var viewModel))
					return null;
				s_pending.Remove(key);
				return viewModel;
			}
		}

		public Type FindView(Type viewModelType)
		{
			for (var type = viewModelType; type != null && type != typeof(ConsortiumViewModel); type = type.BaseType)
			{
				var name = type.Name.EndsWith("Model", StringComparison.Ordinal) ? type.Name.Substring(0, type.Name.Length - 5) : type.Name + "View";
				var view = m_assemblies.SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == name && typeof(IConsortiumViewSource).IsAssignableFrom(t) && !t.IsAbstract);
				if (view != null)
					return view;
			}
			throw new InvalidOperationException("No view found for " + viewModelType.FullName);
		}

		/// <summary>
		/// A view model that shows another while it is set up (a drawer its landing screen) has its
		/// own view up first: the inner show waits until the outer one is done. A show or close runs
		/// whole, one at a time, as on the main thread: one from another thread (an await's, a timer's)
		/// waits for the one under way, and the host reads the screen between them.
		/// </summary>
		public void Show(Type viewModelType, IDictionary<string, string> parameters, ViewShowType showType, Type attachTarget, ConsortiumViewModel source)
		{
			lock (ActivityHost.Stack)
				ShowInTurn(viewModelType, parameters, showType, attachTarget, source);
		}

		private void ShowInTurn(Type viewModelType, IDictionary<string, string> parameters, ViewShowType showType, Type attachTarget, ConsortiumViewModel source)
		{
			if (m_deferred != null)
			{
				m_deferred.Add(() => Show(viewModelType, parameters, showType, attachTarget, source));
				return;
			}
			var deferred = m_deferred = new List<Action>();
			try
			{
				ShowNow(viewModelType, parameters, showType, attachTarget, source);
			}
			finally
			{
				m_deferred = null;
			}
			deferred.ForEach(show => show());
		}

		private void ShowNow(Type viewModelType, IDictionary<string, string> parameters, ViewShowType showType, Type attachTarget, ConsortiumViewModel source)
		{
			var viewModel = ConsortiumViewModel.Create(viewModelType, parameters);
			var viewType = FindView(viewModelType);
			var request = new ConsortiumViewRequest { ViewModelType = viewModelType, ViewModel = viewModel, ShowType = showType, Source = source };
			if (showType == ViewShowType.Resetting)
				m_stack.Clear();
			if (typeof(Activity).IsAssignableFrom(viewType))
			{
				var activity = Start(viewType, viewModel, showType == ViewShowType.Resetting);
				m_stack.Add(new Entry { ViewModel = viewModel, View = (IConsortiumViewSource)activity });
			}
			else
			{
				var view = (IConsortiumViewSource)Activator.CreateInstance(viewType);
				view.BindContext = viewModel;
				var targetType = attachTarget ?? view.AttachTarget ?? typeof(ConsortiumActivity);
				var target = FindTarget(targetType) ?? (IConsortiumViewTarget)Start(targetType, null, showType == ViewShowType.Resetting);
				if (!target.Attach(view, request))
					throw new InvalidOperationException(targetType.Name + " did not take " + viewType.Name);
				// The screens the target let go for it (a fresh stack) are closed.
				foreach (var gone in m_stack.Where(e => e.Target == target && e.View is Android.Support.V4.App.Fragment f && !f.IsAdded).SelectMany(WithHeld).ToList())
				{
					Drop(gone, false);
					gone.ViewModel.Dispose();
				}
				m_stack.Add(new Entry { ViewModel = viewModel, View = view, Target = target });
			}
			viewModel.OnViewOpened();
		}

		/// <summary>The top running view of that type that takes views: an activity, or a fragment in one.</summary>
		private static IConsortiumViewTarget FindTarget(Type targetType)
		{
			foreach (var activity in Enumerable.Reverse(ActivityHost.Stack))
			{
				if (Is(activity, targetType) && activity is IConsortiumViewTarget target)
					return target;
				if (activity is Android.Support.V4.App.FragmentActivity host)
				{
					var fragment = host.SupportFragmentManager.Fragments.LastOrDefault(f => Is(f, targetType) && f is IConsortiumViewTarget);
					if (fragment != null)
						return (IConsortiumViewTarget)fragment;
				}
			}
			return null;
		}

		/// <summary>A target of that type or one made from it (the app's drawer for ConsortiumDrawerView); the plain activity only as itself.</summary>
		private static bool Is(object view, Type targetType)
		{
			return view.GetType() == targetType || targetType != typeof(ConsortiumActivity) && targetType.IsInstanceOfType(view);
		}

		private static Activity Start(Type activityType, ConsortiumViewModel viewModel, bool resetting)
		{
			var context = ActivityHost.Current ?? Application.Context;
			var intent = new Intent(context, activityType);
			var key = Guid.NewGuid().ToString("N");
			intent.PutExtra(c_key, key);
			lock (s_pending)
				s_pending[key] = viewModel;
			if (resetting)
				intent.AddFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
			context.StartActivity(intent);
			lock (s_pending)
				s_pending.Remove(key);
			return ActivityHost.Current;
		}

		public void Close(ConsortiumViewModel viewModel, ViewCloseType closeType)
		{
			lock (ActivityHost.Stack)
				CloseInTurn(viewModel, closeType);
		}

		private void CloseInTurn(ConsortiumViewModel viewModel, ViewCloseType closeType)
		{
			var index = m_stack.FindIndex(e => e.ViewModel == viewModel);
			if (index < 0)
				return;
			// CloseStack closes the screens above the view model (a sign-out's sign-in screen), which the one right above returns to;
			// the lowest goes first, so none of them comes back (and reloads) as a screen over it closes, but after the screens shown in it.
			var stack = closeType == ViewCloseType.CloseStack;
			var closing = stack ? m_stack.Skip(index + 1).Reverse().ToList() : WithHeld(m_stack[index]).ToList();
			foreach (var entry in Enumerable.Reverse(closing).SelectMany(WithHeld).Distinct().ToList())
				Drop(entry, true);
			var below = stack ? m_stack[index] : index > 0 && index <= m_stack.Count ? m_stack[index - 1] : null;
			// The screen below takes its return on the main thread, as an activity resumes there, also after a close from another thread (a timer's).
			foreach (var entry in closing)
			{
				var returned = entry == closing.Last() ? below : null;
				ConsortiumBindings.OnMainThread(() =>
				{
					returned?.ViewModel.DeliverReturn(entry.ViewModel);
					entry.ViewModel.Dispose();
				});
			}
		}

		/// <summary>The entry after the screens shown in it, and in those: the order they close in, none after the screen that holds it.</summary>
		private IEnumerable<Entry> WithHeld(Entry entry)
		{
			return m_stack.Where(e => e.Target != null && e.Target == entry.View as IConsortiumViewTarget).SelectMany(WithHeld).Append(entry).ToList();
		}

		private void Drop(Entry entry, bool detach)
		{
			m_stack.Remove(entry);
			entry.ViewModel.OnViewClosed();
			if (!detach)
				return;
			if (entry.Target != null)
				entry.Target.Detach(entry.View);
			else
				(entry.View as Activity)?.Finish();
		}
	}
}
