namespace CalnoTec.Core.DEMO.Model.WorkItem
{
    /// <summary>A task of the demo's list; the list shows its title.</summary>
    public class WorkItem
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }

        public override string ToString() => Title;
    }
}
