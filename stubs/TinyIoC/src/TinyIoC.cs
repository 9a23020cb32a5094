// Stand-in of the TinyIoC library written from this app's callers (not the real library's source):
// a small working container with type, instance and factory registrations, singletons,
// overwriting registrations and constructor injection (greediest constructor whose parameters all resolve).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TinyIoC
{
	/// <summary>Values for constructor parameters, by parameter name, passed through a resolve.</summary>
	public sealed class NamedParameterOverloads : Dictionary<string, object>
	{
		public static NamedParameterOverloads Default => new NamedParameterOverloads();
	}

	public class TinyIoCResolutionException : Exception
	{
		public TinyIoCResolutionException(Type type, Exception inner = null) : base("Unable to resolve type: " + type.FullName, inner) { }
	}

	public sealed class TinyIoCContainer
	{
		public static TinyIoCContainer Current { get; } = new TinyIoCContainer();

		internal sealed class Registration
		{
			public Type Implementation;
			public Func<TinyIoCContainer, NamedParameterOverloads, object> Factory;
			public bool Singleton;
			public object Instance;
		}

		/// <summary>Returned by Register so the lifetime can be chosen.</summary>
		public sealed class RegisterOptions
		{
			private readonly Registration m_registration;
			internal RegisterOptions(Registration registration) { m_registration = registration; }

			public RegisterOptions AsSingleton()
			{
				m_registration.Singleton = true;
				return this;
			}

			public RegisterOptions AsMultiInstance()
			{
				m_registration.Singleton = false;
				m_registration.Instance = null;
				return this;
			}
		}

		private readonly Dictionary<Type, Registration> m_registrations = new Dictionary<Type, Registration>();
		private readonly object m_lock = new object();

		private RegisterOptions Add(Type registerType, Registration registration)
		{
			lock (m_lock)
				m_registrations[registerType] = registration;
			return new RegisterOptions(registration);
		}

		/// <summary>
		/// A type registration here is multi-instance until AsSingleton is called, even when the
		/// registered type is an interface or abstract; TinyIoC itself makes such interface or
		/// abstract registrations singletons by default and only concrete self-registrations
		/// multi-instance.
		/// </summary>
		public RegisterOptions Register(Type registerType, Type implementation) =>
			Add(registerType, new Registration { Implementation = implementation });

		public RegisterOptions Register(Type registerType, object instance) =>
			Add(registerType, new Registration { Instance = instance, Singleton = true });

		public RegisterOptions Register(Type registerType, Func<TinyIoCContainer, NamedParameterOverloads, object> factory) =>
			Add(registerType, new Registration { Factory = factory });

		public RegisterOptions Register<TRegister>() where TRegister : class => Register(typeof(TRegister), typeof(TRegister));

		public RegisterOptions Register<TRegister, TImplementation>() where TRegister : class where TImplementation : class, TRegister =>
			Register(typeof(TRegister), typeof(TImplementation));

		public RegisterOptions Register<TRegister>(TRegister instance) where TRegister : class => Register(typeof(TRegister), (object)instance);

		public RegisterOptions Register<TRegister>(Func<TinyIoCContainer, NamedParameterOverloads, TRegister> factory) where TRegister : class =>
			Add(typeof(TRegister), new Registration { Factory = (c, o) => factory(c, o) });

		public T Resolve<T>() where T : class => (T)Resolve(typeof(T), null);

		public T Resolve<T>(NamedParameterOverloads parameters) where T : class => (T)Resolve(typeof(T), parameters);

		public object Resolve(Type type) => Resolve(type, null);

		public bool TryResolve<T>(out T resolved) where T : class
		{
			resolved = CanResolve(typeof(T)) ? Resolve<T>() : null;
			return resolved != null;
		}

		public bool CanResolve<T>() where T : class => CanResolve(typeof(T));

		public bool CanResolve(Type type) => CanResolve(type, new HashSet<Type>());

		/// <summary>Every distinct singleton registered whose implementation is a <typeparamref name="T"/>.</summary>
		public IEnumerable<T> ResolveAllSingletons<T>() where T : class
		{
			List<Type> types;
			lock (m_lock)
				types = m_registrations.Where(r => r.Value.Singleton && (r.Value.Instance is T || (r.Value.Implementation != null && typeof(T).IsAssignableFrom(r.Value.Implementation))))
					.Select(r => r.Key).ToList();
			return types.Select(t => (T)Resolve(t)).Distinct().ToList();
		}

		public object Resolve(Type type, NamedParameterOverloads parameters)
		{
			Registration registration;
			lock (m_lock)
				m_registrations.TryGetValue(type, out registration);
			try
			{
				if (registration == null)
				{
					if (!IsConstructable(type))
						throw new TinyIoCResolutionException(type);
					return Construct(type, parameters);
				}
				if (!registration.Singleton)
					return Create(registration, parameters);
				lock (registration)
					return registration.Instance ?? (registration.Instance = Create(registration, parameters));
			}
			catch (TinyIoCResolutionException) { throw; }
			catch (Exception e)
			{
				throw new TinyIoCResolutionException(type, e is TargetInvocationException ? e.InnerException : e);
			}
		}

		private object Create(Registration registration, NamedParameterOverloads parameters) =>
			registration.Factory != null ? registration.Factory(this, parameters ?? NamedParameterOverloads.Default) : Construct(registration.Implementation, parameters);

		private static bool IsConstructable(Type type) => type.IsClass && !type.IsAbstract && type != typeof(string) && !type.ContainsGenericParameters;

		private bool CanResolve(Type type, HashSet<Type> visiting)
		{
			lock (m_lock)
				if (m_registrations.ContainsKey(type))
					return true;
			if (!IsConstructable(type) || !visiting.Add(type))
				return false;
			bool result = type.GetConstructors().Any(c => c.GetParameters().All(p => CanResolve(p.ParameterType, visiting)));
			visiting.Remove(type);
			return result;
		}

		private object Construct(Type type, NamedParameterOverloads parameters)
		{
			parameters = parameters ?? NamedParameterOverloads.Default;
			ConstructorInfo constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length)
				.FirstOrDefault(c => c.GetParameters().All(p => parameters.ContainsKey(p.Name) || CanResolve(p.ParameterType)));
			if (constructor == null)
				throw new TinyIoCResolutionException(type);
			object[] args = constructor.GetParameters()
				.Select(p => parameters.TryGetValue(p.Name, out object value) ? value : Resolve(p.ParameterType, null)).ToArray();
			return constructor.Invoke(args);
		}
	}
}
