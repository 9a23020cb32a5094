/*
 * Scans the given assemblies once for concrete classes, registers each [ConsortiumService] class
 * in the current TinyIoC container, then runs the setup hooks around the framework's own
 * registrations. InitialiseFirst runs before the defaults, so a setup that registers ILogger,
 * IStringService or ISiestaClient there keeps its own, while FileService, BindingRegistry and
 * their interfaces are registered unconditionally over anything set earlier.
 */
using Consortium.Client.Core.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Consortium.Client.Core.Services;
using Siesta;
using TinyIoC;

namespace Consortium.Client.Core
{
	/// <summary>
	/// Platform-neutral start-up: registers every [ConsortiumService] class of the given
	/// assemblies, runs each setup's InitialiseFirst, makes the framework's own registrations,
	/// then runs InitialiseLast. Assemblies later in the list win over earlier ones.
	/// </summary>
	public static class ConsortiumStartup
	{
		public static void Start(params Assembly[] assemblies)
		{
			var container = TinyIoCContainer.Current;
			var types = assemblies.Distinct().SelectMany(a => a.GetTypes()).Where(t => t.IsClass && !t.IsAbstract).ToList();

			foreach (var type in types.Where(t => t.GetCustomAttribute<ConsortiumServiceAttribute>() != null))
			{
				container.Register(type, type).AsSingleton();
				// Generic interfaces and IDisposable are skipped; every other interface resolves
				// through the class's own singleton registration, so all of a class's contracts
				// share one instance.
				foreach (var contract in type.GetInterfaces().Where(i => !i.IsGenericType && i != typeof(IDisposable)))
				{
					var service = type;
					container.Register(contract, (c, o) => c.Resolve(service, o));
				}
			}

			// Setups are built with their parameterless constructor, not through the container,
			// and their hooks run in scan order.
			var setups = types.Where(t => typeof(IConsortiumSetup).IsAssignableFrom(t)).Select(t => (IConsortiumSetup)Activator.CreateInstance(t)).ToList();
			setups.ForEach(s => s.InitialiseFirst());

			container.Register<FileService>().AsSingleton();
			container.Register<IFileService>((c, o) => c.Resolve<FileService>());
			container.Register<BindingRegistry>().AsSingleton();
			container.Register<IBindingConverterRegistry>((c, o) => c.Resolve<BindingRegistry>());
			container.Register<IBindingTwoWayRegistry>((c, o) => c.Resolve<BindingRegistry>());
			// Only these three defaults give way to a registration made earlier, for example in
			// InitialiseFirst.
			if (!container.CanResolve<ILogger>())
				container.Register<ILogger, Logger>().AsSingleton();
			if (!container.CanResolve<IStringService>())
				container.Register<IStringService, StringService>().AsSingleton();
			if (!container.CanResolve<ISiestaClient>())
				container.Register<ISiestaClient, RestClient>().AsSingleton();

			setups.ForEach(s => s.InitialiseLast());
		}
	}
}
