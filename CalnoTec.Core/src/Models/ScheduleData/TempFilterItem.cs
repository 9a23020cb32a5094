namespace CalnoTec.Core.Models.ScheduleData
{
    /// <summary>
    /// One choice of a filter group.
    /// </summary>
    public class TempFilterItem
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public bool Selected { get; set; }

        public TempFilterItem Clone()
        {
            return new TempFilterItem { ID = ID, Name = Name, Selected = Selected };
        }
    }
}
