using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Consortium.Client.Core.Services;
using Newtonsoft.Json;

namespace Consortium.Client.Core.Services
{
	/// <summary>
	/// Files addressed as "scheme://relative/path". Reads of a missing file give null; writes need
	/// a scheme with a place on disk.
	/// </summary>
	public interface IFileService
	{
		void RegisterScheme(string scheme, FileScheme handler);
		void UnregisterScheme(string scheme);
		bool Exists(string path);
		string ReadText(string path);
		byte[] ReadBytes(string path);
		T ReadJSON<T>(string path);
		Stream Open(string path);
		void WriteText(string path, string text);
		void WriteBytes(string path, byte[] data);
		void WriteJSON(string path, object value);
		void Delete(string path);
		void MkDir(string path);
		string[] Files(string path);
		string[] Directories(string path);
		DateTime LastUpdated(string path);
		/// <summary>The path on disk, or null for a scheme without one.</summary>
		string SystemPath(string path);
	}
}

namespace Consortium.Client.Core
{
	/// <summary>Where the files of one scheme live; paths given to it are relative, '/' separated.</summary>
	public abstract class FileScheme
	{
		public abstract bool Exists(string path);
		public abstract Stream Open(string path);
		/// <summary>
		/// Listings default to empty, LastUpdated to DateTime.MinValue and SystemPath to null, so a
		/// scheme overriding only Exists and Open can be read but not listed or written.
		/// </summary>
		public virtual IEnumerable<string> Files(string path) => Enumerable.Empty<string>();
		public virtual IEnumerable<string> Directories(string path) => Enumerable.Empty<string>();
		public virtual DateTime LastUpdated(string path) => DateTime.MinValue;
		public virtual string SystemPath(string path) => null;
	}

	/// <summary>A folder on disk.</summary>
	public class FileSchemeLocal : FileScheme
	{
		private readonly string m_root;

		public FileSchemeLocal(string root)
		{
			m_root = root;
		}

		/// <summary>
		/// An empty path is the root itself; '/' becomes the platform separator, so "img/a.png"
		/// under root R gives R joined with img and a.png.
		/// </summary>
		public override string SystemPath(string path) => string.IsNullOrEmpty(path) ? m_root : Path.Combine(m_root, path.Replace('/', Path.DirectorySeparatorChar));
		/// <summary>
		/// True for folders as well as files.
		/// </summary>
		public override bool Exists(string path) => File.Exists(SystemPath(path)) || Directory.Exists(SystemPath(path));
		public override Stream Open(string path) => File.OpenRead(SystemPath(path));
		public override DateTime LastUpdated(string path) => File.GetLastWriteTimeUtc(SystemPath(path));
		public override IEnumerable<string> Files(string path) => List(path, Directory.GetFiles);
		public override IEnumerable<string> Directories(string path) => List(path, Directory.GetDirectories);

		private IEnumerable<string> List(string path, Func<string, string[]> list)
		{
			var dir = SystemPath(path);
			if (!Directory.Exists(dir))
				return Enumerable.Empty<string>();
			// Names are returned relative to the scheme root and sorted ordinally: listing "img/"
			// gives "img/a.png"; TrimEnd avoids a doubled slash.
			var prefix = string.IsNullOrEmpty(path) ? string.Empty : path.TrimEnd('/') + "/";
			return list(dir).Select(p => prefix + Path.GetFileName(p)).OrderBy(p => p, StringComparer.Ordinal);
		}
	}

	/// <summary>
	/// Resources embedded in the assembly of <c>anchor</c>; "a/b.png" (under the optional folder)
	/// finds the resource whose name ends in ".a.b.png".
	/// </summary>
	public class FileSchemeEmbedded : FileScheme
	{
		private readonly System.Reflection.Assembly m_assembly;
		private readonly string m_folder;

		public FileSchemeEmbedded(Type anchor, string folder = null)
		{
			m_assembly = anchor.Assembly;
			m_folder = folder;
		}

		private string Find(string path)
		{
			// With folder "web/" and path "img/a.png" the suffix is ".web.img.a.png", matched
			// case-insensitively against the end of each resource name; the first match wins.
			var suffix = "." + (string.IsNullOrEmpty(m_folder) ? path : m_folder.Trim('/') + "/" + path).Replace('/', '.');
			return m_assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(suffix, StringComparison.OrdinalIgnoreCase));
		}

		public override bool Exists(string path) => Find(path) != null;

		public override Stream Open(string path)
		{
			// A missing resource throws here; FileService.ReadBytes checks Exists first and
			// returns null instead.
			var name = Find(path) ?? throw new FileNotFoundException(path);
			return m_assembly.GetManifestResourceStream(name);
		}
	}

	/// <summary>
	/// A zip file served from the folder it is unpacked to (beside it, named after it). The zip is
	/// unpacked again when it is newer than the folder.
	/// </summary>
	public class FileSchemeZipUnpacked : FileSchemeLocal
	{
		public FileSchemeZipUnpacked(string zipPath) : base(Unpack(zipPath)) { }

		private static string Unpack(string zipPath)
		{
			// "/x/data.zip" unpacks to "/x/data".
			var folder = Path.Combine(Path.GetDirectoryName(zipPath), Path.GetFileNameWithoutExtension(zipPath));
			// Without the zip the folder is returned as it is; when the zip is newer the folder is
			// deleted first, because ExtractToDirectory throws on files that already exist.
			if (File.Exists(zipPath) && (!Directory.Exists(folder) || File.GetLastWriteTimeUtc(zipPath) > Directory.GetLastWriteTimeUtc(folder)))
			{
				if (Directory.Exists(folder))
					Directory.Delete(folder, true);
				ZipFile.ExtractToDirectory(zipPath, folder);
			}
			return folder;
		}
	}

	/// <summary>
	/// The framework's files. documents:// is the app's personal folder, downloads:// a folder in
	/// it; assets:// is the Assets folder beside the program and theme:// its Themes folder. The
	/// platform and the app register other schemes or replace these.
	/// </summary>
	public class FileService : IFileService
	{
		private const string c_separator = "://";
		private readonly Dictionary<string, FileScheme> m_schemes = new Dictionary<string, FileScheme>(StringComparer.OrdinalIgnoreCase);

		public FileService()
		{
			var personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			var assets = Path.Combine(AppContext.BaseDirectory, "Assets");
			RegisterScheme("documents", new FileSchemeLocal(personal));
			RegisterScheme("downloads", new FileSchemeLocal(Path.Combine(personal, "Downloads")));
			RegisterScheme("assets", new FileSchemeLocal(assets));
			RegisterScheme("theme", new FileSchemeLocal(Path.Combine(assets, "Themes")));
		}

		/// <summary>
		/// Registering an existing scheme replaces its handler.
		/// </summary>
		public void RegisterScheme(string scheme, FileScheme handler) => m_schemes[scheme] = handler;

		public void UnregisterScheme(string scheme) => m_schemes.Remove(scheme);

		private FileScheme Resolve(string path, out string scheme, out string relative)
		{
			var index = path.IndexOf(c_separator, StringComparison.Ordinal);
			if (index < 0 || !m_schemes.TryGetValue(path.Substring(0, index), out var handler))
				throw new ArgumentException("No file scheme registered for " + path);
			scheme = path.Substring(0, index);
			relative = path.Substring(index + c_separator.Length).Trim('/');
			return handler;
		}

		private string WritablePath(string path)
		{
			// A scheme without a disk path throws; the parent folder is created so a write into a
			// new folder succeeds.
			var system = SystemPath(path) ?? throw new NotSupportedException("Cannot write to " + path);
			Directory.CreateDirectory(Path.GetDirectoryName(system));
			return system;
		}

		public bool Exists(string path) => Resolve(path, out _, out var relative).Exists(relative);

		public Stream Open(string path) => Resolve(path, out _, out var relative).Open(relative);

		public byte[] ReadBytes(string path)
		{
			// A missing file gives null rather than an exception; Exists and Open each resolve the
			// path again.
			if (!Exists(path))
				return null;
			using (var stream = Open(path))
			using (var memory = new MemoryStream())
			{
				stream.CopyTo(memory);
				return memory.ToArray();
			}
		}

		public string ReadText(string path)
		{
			var bytes = ReadBytes(path);
			// Decoded as UTF-8 unless a byte order mark says otherwise.
			return bytes == null ? null : new StreamReader(new MemoryStream(bytes), Encoding.UTF8).ReadToEnd();
		}

		public T ReadJSON<T>(string path)
		{
			var text = ReadText(path);
			// A missing file gives default(T), which is null for reference types.
			return text == null ? default(T) : JsonConvert.DeserializeObject<T>(text);
		}

		public void WriteText(string path, string text) => File.WriteAllText(WritablePath(path), text);

		public void WriteBytes(string path, byte[] data) => File.WriteAllBytes(WritablePath(path), data);

		public void WriteJSON(string path, object value) => WriteText(path, JsonConvert.SerializeObject(value));

		public void Delete(string path)
		{
			// A scheme without a disk path, or a missing path, deletes nothing; folders are
			// removed with their contents.
			var system = SystemPath(path);
			if (File.Exists(system))
				File.Delete(system);
			else if (Directory.Exists(system))
				Directory.Delete(system, true);
		}

		public void MkDir(string path) => Directory.CreateDirectory(SystemPath(path) ?? throw new NotSupportedException("Cannot write to " + path));

		public string[] Files(string path) => List(path, (h, r) => h.Files(r));

		public string[] Directories(string path) => List(path, (h, r) => h.Directories(r));

		private string[] List(string path, Func<FileScheme, string, IEnumerable<string>> list)
		{
			var handler = Resolve(path, out var scheme, out var relative);
			return list(handler, relative).Select(p => scheme + c_separator + p).ToArray();
		}

		public DateTime LastUpdated(string path) => Resolve(path, out _, out var relative).LastUpdated(relative);

		/// <summary>
		/// Null for a scheme without a disk path, which WritablePath and MkDir turn into
		/// NotSupportedException.
		/// </summary>
		public string SystemPath(string path) => Resolve(path, out _, out var relative).SystemPath(relative);
	}
}
