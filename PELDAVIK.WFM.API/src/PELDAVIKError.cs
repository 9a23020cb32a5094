/*
 * Error payload made of an exception type name, a structured message with raw arguments, and a
 * stack trace string.
 */
namespace PELDAVIK.WFM.API
{
    public class PELDAVIKError
    {
        public string ExceptionType { get; set; }
        public PELDAVIKErrorMessage Message { get; set; }
        public string StackTrace { get; set; }
    }

    public class PELDAVIKErrorMessage
    {
        public object Arguments { get; set; }
        public string Type { get; set; }
        public string CollectionType { get; set; }
    }
}
