/*
 * Wraps text file reading, writing and existence checks, plus the documents and downloads folder
 * paths.
 */
namespace Siesta
{
	public interface ISiestaFiles
	{
		string DocumentsPath { get; }
		string DownloadsPath { get; }

		string ReadText(string path);

		bool WriteText(string path, string text);

		bool Exists(string path);
	}
}
