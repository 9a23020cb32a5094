using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Consortium.Client.Core
{
	/// <summary>A view that bindings give a data context.</summary>
	public interface IBindTarget
	{
		object BindContext { get; set; }
	}

	/// <summary>
	/// Supplies named values to bindings that refer to "$name.Value" (for example "$string.key"
	/// or "$theme.PrimaryColor").
	/// </summary>
	public interface IBindingValueContainer
	{
		object GetValueByName(string name, Type requestType);
	}

	public interface IBindingValueConverter
	{
		object Convert(object value, object parameter);
	}

	/// <summary>Typed converter; a value of another type is passed on as the default of TFrom.</summary>
	public abstract class BindingValueConverter<TFrom, TTo> : IBindingValueConverter
	{
		protected abstract TTo Convert(TFrom source, object parameter);

		object IBindingValueConverter.Convert(object value, object parameter) =>
			Convert(value is TFrom from ? from : default(TFrom), parameter);

		public object ConvertValue(object value, object parameter) => ((IBindingValueConverter)this).Convert(value, parameter);
	}

	public abstract class BindingValueConverter<TFrom, TParam, TTo> : IBindingValueConverter
	{
		protected abstract TTo Convert(TFrom source, TParam parameter);

		object IBindingValueConverter.Convert(object value, object parameter) =>
			Convert(value is TFrom from ? from : default(TFrom), parameter is TParam param ? param : default(TParam));

		public object ConvertValue(object value, object parameter) => ((IBindingValueConverter)this).Convert(value, parameter);
	}

	/// <summary>Named converters and value containers for bindings.</summary>
	public interface IBindingConverterRegistry
	{
		void AddValueConverter(string name, IBindingValueConverter converter);
		/// <summary>Null when no converter has that name.</summary>
		IBindingValueConverter GetValueConverter(string name);
		void AddValueContainer(string name, IBindingValueContainer container);
		/// <summary>Null when no container has that name.</summary>
		IBindingValueContainer GetValueContainer(string name);
	}

	/// <summary>The view events that push a view property back to its bound source.</summary>
	public interface IBindingTwoWayRegistry
	{
		void AddTwoWayEvent<T>(Expression<Func<T, object>> property, string eventName);
		/// <summary>The event name for this view type and property, or null (base types are searched too).</summary>
		string GetTwoWayEvent(Type viewType, string propertyName);
	}

	public class BindingRegistry : IBindingConverterRegistry, IBindingTwoWayRegistry
	{
		private readonly Dictionary<string, IBindingValueConverter> m_converters = new Dictionary<string, IBindingValueConverter>();
		private readonly Dictionary<string, IBindingValueContainer> m_containers = new Dictionary<string, IBindingValueContainer>();
		private readonly Dictionary<Tuple<Type, string>, string> m_twoWayEvents = new Dictionary<Tuple<Type, string>, string>();

		public void AddValueConverter(string name, IBindingValueConverter converter) => m_converters[name] = converter;

		public IBindingValueConverter GetValueConverter(string name) => m_converters.TryGetValue(name, out var converter) ? converter : null;

		public void AddValueContainer(string name, IBindingValueContainer container) => m_containers[name] = container;

		/// <summary>"string" falls back to the string service when it is a value container.</summary>
		public IBindingValueContainer GetValueContainer(string name)
		{
			if (m_containers.TryGetValue(name, out var container))
				return container;
			return name == "string" ? TinyIoC.TinyIoCContainer.Current.Resolve<IStringService>() as IBindingValueContainer : null;
		}

		public void AddTwoWayEvent<T>(Expression<Func<T, object>> property, string eventName)
		{
			var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
			m_twoWayEvents[Tuple.Create(typeof(T), ((MemberExpression)body).Member.Name)] = eventName;
		}

		public string GetTwoWayEvent(Type viewType, string propertyName)
		{
			for (var type = viewType; type != null; type = type.BaseType)
			{
				if (m_twoWayEvents.TryGetValue(Tuple.Create(type, propertyName), out var eventName))
					return eventName;
			}
			return null;
		}
	}
}
