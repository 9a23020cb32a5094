using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Core.Services;
using Consortium.Controls.Droid;
using TinyIoC;

namespace Consortium.Client.Droid
{
	/// <summary>
	/// The framework's start on Android: registers the platform's parts, runs the framework's
	/// start-up over this assembly and the app's, serves assets:// and theme:// from the app's
	/// Assets folders and shows the first view model (if one is given).
	/// </summary>
	public static class ConsortiumDroidStartup
	{
		public static void Start(Type firstViewModel, params Assembly[] assemblies)
		{
			var all = new[] { typeof(ConsortiumDroidStartup).Assembly }.Concat(assemblies).Distinct().ToList();
			var container = TinyIoCContainer.Current;
			container.Register<IConsortiumPresenter>(new DroidPresenter(all));
			container.Register<IAlertBox, DroidAlertBox>().AsSingleton();
			container.Register<IToastService, DroidToastService>().AsSingleton();
			container.Register<ISpinnerService, DroidSpinnerService>().AsSingleton();
			container.Register<IMobileDevice, MobileDevice>().AsSingleton();
			container.Register<IMobileApp, MobileApp>().AsSingleton();
			container.Register<ICacheStore, CacheStore>().AsSingleton();
			ConsortiumStartup.Start(all.ToArray());
			if (firstViewModel != null)
				container.Resolve<IConsortiumPresenter>().Show(firstViewModel, new Dictionary<string, string>(), ViewShowType.Resetting, null, null);
		}
	}

	/// <summary>
	/// The Android framework's own registrations: assets:// and theme:// on the app's Assets
	/// folders, the two-way events of the platform's widgets and its converters.
	/// </summary>
	public class DroidSetup : IConsortiumSetup
	{
		public void InitialiseFirst()
		{
		}

		public void InitialiseLast()
		{
			var files = TinyIoCContainer.Current.Resolve<FileService>();
			files.RegisterScheme("assets", new FileSchemeAssets(string.Empty));
			files.RegisterScheme("theme", new FileSchemeAssets("Themes"));

			var twoWay = TinyIoCContainer.Current.Resolve<IBindingTwoWayRegistry>();
			twoWay.AddTwoWayEvent<EditText>(v => v.Text, "TextChanged");
			twoWay.AddTwoWayEvent<CompoundButton>(v => v.Checked, "CheckedChange");
			twoWay.AddTwoWayEvent<CollectionControl>(v => v.SelectedIndex, "SelectedIndexChanged");
			twoWay.AddTwoWayEvent<SegmentedControl>(v => v.SelectedIndex, "SelectedIndexChanged");

			var converters = TinyIoCContainer.Current.Resolve<IBindingConverterRegistry>();
			converters.AddValueConverter("Visibility", new VisibilityConverter());
			converters.AddValueConverter("InvertedVisibility", new InvertedVisibilityConverter());
			converters.AddValueConverter("ColorFromHex", new ColorFromHexConverter());
			converters.AddValueConverter("IsFalse", new IsFalseConverter());
		}
	}

	/// <summary>The app's Assets folders (beside each registered Resources folder), under an optional sub-folder.</summary>
	public class FileSchemeAssets : FileScheme
	{
		private readonly string m_folder;

		public FileSchemeAssets(string folder)
		{
			m_folder = folder;
		}

		private IEnumerable<FileSchemeLocal> Roots
		{
			get { return ConsortiumResources.Folders.Select(f => new FileSchemeLocal(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(f).TrimEnd(Path.DirectorySeparatorChar)), "Assets", m_folder))); }
		}

		private FileScheme Find(string path) => Roots.FirstOrDefault(r => r.Exists(path)) ?? Roots.FirstOrDefault() ?? throw new FileNotFoundException(path);

		public override bool Exists(string path) => Roots.Any(r => r.Exists(path));
		public override Stream Open(string path) => Find(path).Open(path);
		public override IEnumerable<string> Files(string path) => Roots.SelectMany(r => r.Files(path)).Distinct();
		public override IEnumerable<string> Directories(string path) => Roots.SelectMany(r => r.Directories(path)).Distinct();
		public override DateTime LastUpdated(string path) => Find(path).LastUpdated(path);
		public override string SystemPath(string path) => Find(path).SystemPath(path);
	}
}
