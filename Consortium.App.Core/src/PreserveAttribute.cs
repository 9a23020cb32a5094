/*
 * Attribute carrying the Conditional and AllMembers flags, with no other behaviour here.
 */
using System;
using System.Linq.Expressions;

namespace Consortium.App.Core
{
	public class PreserveAttribute : Attribute
	{
		public PreserveAttribute()
		{
		}

		public bool Conditional { get; set; }
		public bool AllMembers { get; set; }
	}
}
