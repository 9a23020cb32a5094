/*
 * Collects error messages for an operation; IsSuccessful starts false and every AppendError sets
 * it to false.
 */
using System;
using System.Collections.Generic;

namespace Consortium.App.Core
{
	public class Result
	{
		private List<string> _errors = new List<string>();

		public IEnumerable<String> Errors { get { return _errors; } }

		public bool IsSuccessful { get; set; }

		public void AppendError(string error)
		{
			_errors.Add(error);
			this.IsSuccessful = false;
		}
	}
}
