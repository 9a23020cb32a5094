namespace CalnoTec.Core.Models
{
    /// <summary>
    /// One choice of a multiple-selection picker.
    /// </summary>
    public class MultipleSelectionPickerModel
    {
        public string Label { get; set; }
        public bool Enabled { get; set; }
    }
}
