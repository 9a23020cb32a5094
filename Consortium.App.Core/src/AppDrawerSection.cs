/*
 * Groups drawers under a title and an identifier for a sectioned menu; the given list is stored as
 * Items without copying, and the two-argument constructor uses an empty identifier.
 */
using System.Collections;
using System.Collections.Generic;
using Consortium.Controls.Core;

namespace Consortium.App.Core
{
	public class AppDrawerSection : ISection
	{
		public IList Items { get; private set; }

		public string Title { get; private set; }

		public string ID { get; private set; }

		public AppDrawerSection(string title, List<IAppDrawer> items): this(string.Empty, title, items)
		{
		}

		public AppDrawerSection(string id, string title, List<IAppDrawer> items)
		{
			Items = items;
			Title = title;
			ID = id;
		}
	}
}
