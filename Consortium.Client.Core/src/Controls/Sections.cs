using System.Collections;

namespace Consortium.Controls.Core
{
	/// <summary>A titled group of rows in a sectioned collection.</summary>
	public interface ISection
	{
		IList Items { get; }
	}

	/// <summary>A section whose rows are key/value pairs.</summary>
	public class KeyValueSection : ISection
	{
		public string Title { get; set; }
		public IList Items { get; set; }
	}
}
