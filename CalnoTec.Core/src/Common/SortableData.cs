namespace CalnoTec.Core.Common
{
    /// <summary>
    /// One row of a sortable table: a text per column, the column weights and a highlight colour.
    /// A row with EmptyString set is the placeholder of an empty section.
    /// </summary>
    public class SortableData
    {
        public virtual string[] Columns { get; set; }
        public int[] Weights { get; set; }
        public string ColorHighlight { get; set; }
        public string EmptyString { get; set; }
    }
}
