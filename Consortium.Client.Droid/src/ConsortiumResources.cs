using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Consortium.Client.Droid
{
	/// <summary>
	/// The Android projects' Resource classes and Resources folders: registered with the host and
	/// kept here, so the framework finds layouts by name and reads their binding attributes.
	/// </summary>
	public static class ConsortiumResources
	{
		private static readonly List<Tuple<Type, string>> s_registered = new List<Tuple<Type, string>>();

		public static void Register(Type resourceType, string resourcesFolder)
		{
			ResourceIdManager.Register(resourceType, resourcesFolder);
			lock (s_registered)
				s_registered.Add(Tuple.Create(resourceType, resourcesFolder));
		}

		public static IEnumerable<string> Folders
		{
			get
			{
				lock (s_registered)
					return s_registered.Select(r => r.Item2).Distinct().ToList();
			}
		}

		/// <summary>
		/// The layout named after the type (or "Cell" + its name without "Cell"), else after one of
		/// its base types; 0 if none.
		/// </summary>
		public static int LayoutFor(Type type)
		{
			for (; type != null && type != typeof(object); type = type.BaseType)
			{
				var id = ResourceIdManager.GetId("Layout", type.Name);
				if (id == 0 && type.Name.EndsWith("Cell", StringComparison.Ordinal))
					id = ResourceIdManager.GetId("Layout", "Cell" + type.Name.Substring(0, type.Name.Length - 4));
				if (id != 0)
					return id;
			}
			return 0;
		}

		/// <summary>The root element of a layout file, or null.</summary>
		public static XElement LoadLayout(int layoutId, out Type resourceType)
		{
			lock (s_registered)
			{
				foreach (var registered in s_registered)
				{
					var name = ResourceIdManager.GetName(registered.Item1, "Layout", layoutId);
					var path = name == null ? null : Path.Combine(registered.Item2, "layout", name + ".xml");
					if (path != null && File.Exists(path))
					{
						resourceType = registered.Item1;
						return XDocument.Load(path).Root;
					}
				}
			}
			resourceType = null;
			return null;
		}
	}
}

namespace Consortium.Client.Droid
{
	/// <summary>The running app's current activity and context.</summary>
	public static class ConsortiumApp
	{
		public static Android.App.Activity CurrentActivity { get { return Android.Content.ActivityHost.Current; } }

		public static Android.Content.Context CurrentContext { get { return (Android.Content.Context)CurrentActivity ?? Android.App.Application.Context; } }
	}
}
