namespace CalnoTec.Core.Common
{
    /// <summary>
    /// The parts of a sortable section that a header reads without knowing the row type.
    /// </summary>
    public class SortableSection
    {
        public string Name { get; set; }
        public string Subtitle { get; set; }
        public int SectionIndex { get; set; }
        public int LastSortIndex { get; set; }
        public SortableState[] Sorts { get; set; }
    }

    /// <summary>
    /// The sort state of one column.
    /// </summary>
    public class SortableState
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public int Weight { get; set; }
        public bool ShouldResizeHeader { get; set; }
        public bool Sortable { get; set; }
        public bool Ascending { get; set; }
        public bool LastSort { get; set; }
    }

    /// <summary>
    /// A header tap: the section and the column to sort by.
    /// </summary>
    public class SortableCommandParameter
    {
        public int Section { get; set; }
        public int Index { get; set; }
    }
}
