/*
 * Declares a handler holding sortable sections of items: building a section from a name, columns,
 * weights, empty-state text and optional custom comparers, subtitle and header resizing, receiving
 * loaded sections, sorting them by a command parameter, and signalling changes through a callback.
 */
using CalnoTec.Core.Common;
using System;
using System.Collections.Generic;

namespace CalnoTec.Core.Sortable
{
	/// <summary>
	/// Item types must derive from SortableData and have a parameterless constructor.
	/// </summary>
	public interface ISortableDataHandler<T> where T : SortableData, new()
	{
		Action DataChanged { get; set; }

		List<SortableSection<T>> Data { get; }

		int DefaultSortIndex { get; set; }

		SortableSection<T> BuildSection(string name, string[] columns, int[] weights, string emptyString, IEnumerable<T> data, SortableDataComparer<T>[] customSorts = null, string subtitle = null, bool shouldResizeHeader = false);

		void OnDataLoaded(List<SortableSection<T>> sections);

		void SortSections(SortableCommandParameter param);
	}
}
