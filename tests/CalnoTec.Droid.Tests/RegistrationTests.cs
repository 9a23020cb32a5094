using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using TinyIoC;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalnoTec.Droid.Tests
{
	public class RegistrationTests
	{
		/// <summary>
		/// Every interface the app's start registers (SharedSetup, the [ConsortiumService] classes) resolves, once a
		/// screen is up (the app downloader takes the current activity).
		/// </summary>
		[Fact]
		public void EveryRegisteredInterfaceResolves()
		{
			new DroidScreenTests().Show<Consortium.App.Core.ErrorViewModel>();
			var registrations = (IDictionary)typeof(TinyIoCContainer).GetField("m_registrations", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(TinyIoCContainer.Current);
			var failures = registrations.Keys.Cast<Type>().Where(t => t.IsInterface).Select(t => { try { TinyIoCContainer.Current.Resolve(t); return null; } catch (Exception e) { return t.FullName + ": " + (e.InnerException ?? e).Message; } }).Where(f => f != null).ToList();
			Assert.True(failures.Count == 0, string.Join("\n", failures));
		}
	}
}
