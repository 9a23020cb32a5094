/*
 * Async enabled check, sync eligibility check, and an enable call that takes a follow-up action.
 */
using System;
using System.Threading.Tasks;

namespace CalnoTec.Core.Services.Abstract
{
	public interface IAppleReviewModeService
	{
		Task<bool> IsEnabled();

		bool CanEnableAppleReviewMode();

		Task EnableAppleReviewMode(Action postAction);
	}
}
