/*
 * Plain data holder for one editable configuration entry: its title, key, string value, and which
 * value type it is.
 */
namespace CalnoTec.Core.ViewModels
{
    public class EditableConfigObject
    {
        public string Title { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }

        public bool IsBool { get; set; }
        public bool IsInt { get; set; }
        public bool IsDouble { get; set; }

        public EditableConfigObject()
        {
        }
    }
}
