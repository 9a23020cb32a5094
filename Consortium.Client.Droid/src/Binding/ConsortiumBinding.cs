using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Android.OS;
using Consortium.Client.Core;
using TinyIoC;

namespace Consortium.Client.Droid
{
	/// <summary>
	/// One binding of a view member to a path on the bound context. A property target is set from
	/// the source now and on every PropertyChanged of the path (an empty name means all changed),
	/// and written back when the view raises its two-way event. An event target runs the source's
	/// command or method. Sources: a path ("Theme.PrimaryColor"), "this" (the context itself) or
	/// "$container.Name" (a named value container).
	/// </summary>
	public class ConsortiumBinding
	{
		private readonly List<Tuple<INotifyPropertyChanged, PropertyChangedEventHandler>> m_subscriptions = new List<Tuple<INotifyPropertyChanged, PropertyChangedEventHandler>>();
		private object m_context;
		private EventInfo m_event;
		private Delegate m_handler;
		private bool m_updating;

		public object Target { get; set; }
		/// <summary>A property, a settable "SetX" method or an event of the target; null for its Click.</summary>
		public string TargetMember { get; set; }
		public string SourcePath { get; set; }
		public string ConverterName { get; set; }
		public IBindingValueConverter Converter { get; set; }
		public object ConverterParameter { get; set; }

		private string[] Path { get { return SourcePath == "this" || string.IsNullOrEmpty(SourcePath) ? new string[0] : SourcePath.Split('.'); } }

		public void Bind(object context)
		{
			Unbind();
			m_context = context;
			if (SourcePath != null && SourcePath.Contains(' ') && TargetMember == null)
			{
				var parts = SourcePath.Split(new[] { ' ' }, 2);
				TargetMember = parts[0];
				SourcePath = parts[1];
			}
			var type = Target.GetType();
			m_event = type.GetEvent(TargetMember ?? "Click");
			var property = TargetMember == null ? null : type.GetProperty(TargetMember);
			if (m_event != null && property == null)
			{
				Action<object, EventArgs> run = (s, e) => Invoke(ConverterParameter);
				m_handler = Delegate.CreateDelegate(m_event.EventHandlerType, run.Target, run.Method);
				m_event.AddEventHandler(Target, m_handler);
				return;
			}
			if (property != null && typeof(ICommand).IsAssignableFrom(property.PropertyType) && SourceMethod() != null)
			{
				property.SetValue(Target, new ConsortiumCommand<object>(Invoke));
				return;
			}
			Update();
			var twoWay = TinyIoCContainer.Current.CanResolve<IBindingTwoWayRegistry>() ? TinyIoCContainer.Current.Resolve<IBindingTwoWayRegistry>().GetTwoWayEvent(type, TargetMember) : null;
			m_event = twoWay == null ? null : type.GetEvent(twoWay);
			if (m_event != null)
			{
				Action<object, EventArgs> back = (s, e) => UpdateSource();
				m_handler = Delegate.CreateDelegate(m_event.EventHandlerType, back.Target, back.Method);
				m_event.AddEventHandler(Target, m_handler);
			}
		}

		public void Unbind()
		{
			lock (m_subscriptions)
			{
				foreach (var subscription in m_subscriptions)
					subscription.Item1.PropertyChanged -= subscription.Item2;
				m_subscriptions.Clear();
			}
			if (m_event != null && m_handler != null)
				m_event.RemoveEventHandler(Target, m_handler);
			m_event = null;
			m_handler = null;
			m_context = null;
		}

		private MethodInfo SourceMethod()
		{
			var path = Path;
			var owner = Resolve(path.Take(path.Length - 1), false);
			return path.Length == 0 || owner == null ? null : owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == path.Last() && m.GetParameters().Length <= 1);
		}

		/// <summary>Runs the source command, or the source method (with the parameter, as its type, if it takes one).</summary>
		private void Invoke(object parameter)
		{
			(TinyIoCContainer.Current.CanResolve<IMobileDevice>() ? TinyIoCContainer.Current.Resolve<IMobileDevice>() as MobileDevice : null)?.Touched();
			var method = SourceMethod();
			if (method != null)
			{
				var path = Path;
				method.Invoke(Resolve(path.Take(path.Length - 1), false), method.GetParameters().Length == 0 ? null : new[] { ConvertTo(parameter, method.GetParameters()[0].ParameterType) });
				return;
			}
			var command = Resolve(Path, false) as ICommand;
			if (command != null && command.CanExecute(parameter))
				command.Execute(parameter);
		}

		/// <summary>The value at the path (properties, else public fields); with subscribe, listens to each object on the way.</summary>
		private object Resolve(IEnumerable<string> path, bool subscribe)
		{
			object value = m_context;
			var segments = path.ToList();
			if (segments.Count > 0 && segments[0].StartsWith("$", StringComparison.Ordinal))
			{
				var container = TinyIoCContainer.Current.Resolve<IBindingConverterRegistry>().GetValueContainer(segments[0].Substring(1));
				return container == null ? null : container.GetValueByName(string.Join(".", segments.Skip(1)), typeof(object));
			}
			foreach (var name in segments)
			{
				if (value == null)
					return null;
				if (subscribe)
					Subscribe(value, name);
				var property = value.GetType().GetProperty(name);
				value = property != null ? property.GetValue(value) : value.GetType().GetField(name)?.GetValue(value);
			}
			return value;
		}

		private void Subscribe(object source, string name)
		{
			var notify = source as INotifyPropertyChanged;
			if (notify == null)
				return;
			PropertyChangedEventHandler handler = (s, e) =>
			{
				if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
					ConsortiumBindings.OnMainThread(Update);
			};
			notify.PropertyChanged += handler;
			m_subscriptions.Add(Tuple.Create(notify, handler));
		}

		/// <summary>Sets the target from the source, through the converter; one update of a binding at a time (a change raised off the main looper updates on its own thread).</summary>
		public void Update()
		{
			lock (m_subscriptions)
				UpdateTarget();
		}

		private void UpdateTarget()
		{
			if (m_context == null && !(SourcePath ?? string.Empty).StartsWith("$", StringComparison.Ordinal))
				return;
			foreach (var subscription in m_subscriptions)
				subscription.Item1.PropertyChanged -= subscription.Item2;
			m_subscriptions.Clear();
			var value = Resolve(Path, true);
			var converter = Converter ?? (ConverterName == null ? null : TinyIoCContainer.Current.Resolve<IBindingConverterRegistry>().GetValueConverter(ConverterName));
			if (ConverterName != null && converter == null)
				throw new InvalidOperationException("No binding converter named " + ConverterName);
			if (converter != null)
				value = converter.Convert(value, ConverterParameter);
			m_updating = true;
			try
			{
				SetMember(Target, TargetMember, value);
			}
			finally
			{
				m_updating = false;
			}
		}

		/// <summary>Writes the target's value back to the last property of the path.</summary>
		private void UpdateSource()
		{
			var path = Path;
			var owner = Resolve(path.Take(path.Length - 1), false);
			var property = path.Length == 0 || owner == null ? null : owner.GetType().GetProperty(path.Last());
			if (m_updating || property == null || !property.CanWrite)
				return;
			var value = Target.GetType().GetProperty(TargetMember).GetValue(Target);
			property.SetValue(owner, ConvertTo(value, property.PropertyType));
		}

		/// <summary>Sets a property, or calls SetX(value) when X is no writable property.</summary>
		public static void SetMember(object target, string name, object value)
		{
			var property = target.GetType().GetProperty(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			if (property != null && property.CanWrite)
			{
				property.SetValue(target, ConvertTo(value, property.PropertyType));
				return;
			}
			var setter = target.GetType().GetMethods().FirstOrDefault(m => m.Name == "Set" + name && m.GetParameters().Length == 1)
				?? throw new MissingMemberException(target.GetType().Name, name);
			setter.Invoke(target, new[] { ConvertTo(value, setter.GetParameters()[0].ParameterType) });
		}

		public static object ConvertTo(object value, Type type)
		{
			var plain = Nullable.GetUnderlyingType(type) ?? type;
			if (value == null)
				return type == typeof(string) || !type.IsValueType ? null : Activator.CreateInstance(type);
			if (type.IsInstanceOfType(value))
				return value;
			if (type == typeof(string))
				return value.ToString();
			if (plain == typeof(Android.Graphics.Color))
				return value is string hex ? Android.Graphics.Color.ParseColor(hex) : new Android.Graphics.Color(System.Convert.ToInt32(value));
			if (plain.IsEnum)
				return value is string text ? Enum.Parse(plain, text, true) : Enum.ToObject(plain, value);
			if (value is Android.Graphics.Color color)
				value = (int)color;
			if (value is IConvertible)
				return System.Convert.ChangeType(value, plain, CultureInfo.InvariantCulture);
			return value;
		}
	}

	/// <summary>
	/// The bindings of each bound view (activity, fragment, cell): they follow the view's
	/// BindContext. Layout bindings ("binding" attributes, IConsortiumViewContainer.CustomBinding)
	/// are read here as "Member Source[, Converter[, Parameter]]" entries separated by ';'.
	/// </summary>
	public static class ConsortiumBindings
	{
		private static readonly ConditionalWeakTable<object, List<ConsortiumBinding>> s_bindings = new ConditionalWeakTable<object, List<ConsortiumBinding>>();

		public static void Add(IBindTarget owner, IEnumerable<ConsortiumBinding> bindings)
		{
			var list = s_bindings.GetOrCreateValue(owner);
			foreach (var binding in bindings)
			{
				list.Add(binding);
				binding.Bind(owner.BindContext);
			}
		}

		/// <summary>Called by a view when its BindContext changes.</summary>
		public static void ContextChanged(IBindTarget owner)
		{
			if (s_bindings.TryGetValue(owner, out var list))
				list.ForEach(b => b.Bind(owner.BindContext));
		}

		public static void Clear(object owner)
		{
			if (s_bindings.TryGetValue(owner, out var list))
			{
				list.ForEach(b => b.Unbind());
				list.Clear();
			}
		}

		/// <summary>Runs the action now on the main thread, else posts it there.</summary>
		public static void OnMainThread(Action action)
		{
			if (Looper.MyLooper() == Looper.MainLooper)
				action();
			else
				new Handler(Looper.MainLooper).Post(action);
		}

		public static IEnumerable<ConsortiumBinding> Parse(object target, string text)
		{
			foreach (var entry in (text ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(e => e.Trim()).Where(e => e.Length > 0))
			{
				var parts = entry.Split(',').Select(p => p.Trim()).ToArray();
				var pair = parts[0].Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
				yield return new ConsortiumBinding
				{
					Target = target,
					TargetMember = pair[0],
					SourcePath = pair.Length > 1 ? pair[1].Trim() : "this",
					ConverterName = parts.Length > 1 ? parts[1] : null,
					ConverterParameter = parts.Length > 2 ? parts[2] : null
				};
			}
		}

		/// <summary>
		/// Binds a layout inflated into root to the owner's context: each element of the layout file
		/// and of the layouts it includes with a "binding" attribute (the root, or one with an id)
		/// and each IConsortiumViewContainer.
		/// </summary>
		public static void BindLayout(IBindTarget owner, Android.Views.View root, int layoutId)
		{
			var bindings = new List<ConsortiumBinding>();
			AddLayout(root, root, layoutId, bindings);
			AddContainers(root, root, bindings);
			Add(owner, bindings);
		}

		/// <summary>The bindings of a layout file; an included layout's root is found by its id (layoutRoot null).</summary>
		private static void AddLayout(Android.Views.View root, Android.Views.View layoutRoot, int layoutId, List<ConsortiumBinding> bindings)
		{
			var layout = ConsortiumResources.LoadLayout(layoutId, out var resourceType);
			if (layout == null)
				return;
			foreach (var element in layout.DescendantsAndSelf())
			{
				if (element.Name.LocalName == "include")
				{
					var name = (string)element.Attribute("layout") ?? string.Empty;
					AddLayout(root, null, Android.Runtime.ResourceIdManager.GetId("Layout", name.Substring(name.IndexOf('/') + 1), resourceType), bindings);
					continue;
				}
				var text = element.Attributes().FirstOrDefault(a => a.Name.LocalName == "binding")?.Value;
				if (text == null)
					continue;
				var id = element.Attributes().FirstOrDefault(a => a.Name.LocalName == "id" && a.Name.NamespaceName == Android.Views.View.AndroidNs)?.Value;
				var view = element == layout && layoutRoot != null ? layoutRoot : id == null ? null : root.FindViewById(Android.Runtime.ResourceIdManager.GetId("Id", id.Substring(id.IndexOf('/') + 1), resourceType));
				if (view != null)
					bindings.AddRange(Parse(view, text));
			}
		}

		/// <summary>Containers in the tree, not looking into other bound views (they bind their own).</summary>
		private static void AddContainers(Android.Views.View root, Android.Views.View view, List<ConsortiumBinding> bindings)
		{
			if (view != root && view is IBindTarget)
				return;
			if (view is IConsortiumViewContainer container)
				bindings.AddRange(Parse(view, container.CustomBinding));
			var group = view as Android.Views.ViewGroup;
			for (int i = 0; group != null && i < group.ChildCount; i++)
				AddContainers(root, group.GetChildAt(i), bindings);
		}
	}
}
