using System;

namespace Siesta
{
    /// <summary>
    /// Use the RestHeaderFieldAttribute to Add header fields to the Siesta requests associated with your API base class
    /// </summary>
    [AttributeUsage (System.AttributeTargets.Class | System.AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
    public class RestHeaderFieldAttribute : Attribute
    {
        /// <summary>
        /// The name of the header field
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// The value of the header field
        /// </summary>
        public String Value { get; set; }

        /// <summary>
        /// Constructor for the Header Field Attribute
        /// </summary>
        /// <param name="name">The name of the header field.</param>
        /// <param name="value">The value of the header field.</param>
        public RestHeaderFieldAttribute(String name, String value)
        {
            // Both values are stored as given, with no check for null or empty, so any validation
            // of the header name or value is left to whatever applies the header.
            Name = name;
            Value = value;
        }
    }
}
