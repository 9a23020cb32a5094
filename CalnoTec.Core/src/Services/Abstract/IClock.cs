/*
 * Exposes the current time through an interface instead of reading DateTime.Now directly.
 */
using System;

namespace CalnoTec.Core.Services.Abstract
{
	public interface IClock
	{
		DateTime Now { get; }
	}
}
