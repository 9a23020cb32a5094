using System;

namespace Siesta
	{
	/// <summary>
	/// An attribute that indiciates a property is redundant and should not be used. If a setter is accessed, a console
	/// warning with the message specified when calling the constructor should appear.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
	public class SetterObsoleteAttribute : Attribute
		{
		/// <summary>
		/// Then messege to print when the setter is called.
		/// </summary>
		public String Message { get; set; }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message">The message that should be printed when the property's setter is called.</param>
		public SetterObsoleteAttribute(String message)
			{
			// The message is stored as given; null or empty is accepted, and this attribute alone
			// prints nothing.
			Message = message;
			}
		}
	}
