/*
 * Validates a job-transfer punch in two checks, returning early on failure: a job must be named,
 * and it must differ from the user's LastJobId. If both pass, the punch is coded
 * Accepted_JobChanged. Either failure sets Rejected_JobTransferFailure and asks MessageRetriever
 * for the text through a LanguageItem.
 */
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.Utilities;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Rules.JobTransfer
{
    public class JobTransferRuleValidator : IValidator
    {
		public ValidationResult validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings)
		{
			var pr = user.PunchRule;

			result = this.checkIfTransferJobExists(punch.JobId, result);
			if (!result.Success) {
				return result;
			}

			// LastJobId is the job on the newest history entry; without history, it is the first
			// job's id or an empty string.
			result = this.checkIfTransferJobIsNotCurrentJob(punch.JobId, user.LastJobId, result);
			if (!result.Success) {
				return result;
			}

			result.Punch.ValidationCode = PunchValidationCode.Accepted_JobChanged;

            result.Success = true;
            return result;
        }

		public ValidationResult checkIfTransferJobExists(string specifiedJob, ValidationResult result) {
			if (specifiedJob != null) {
				result.Success = true;
			} else {
				result.Success = false;
				result.Punch.ValidationCode = PunchValidationCode.Rejected_JobTransferFailure;

				LanguageItem li = new LanguageItem();
				li.State = ClockFunctionHelper.getFunctionString(ClockFunction.CLOCK_IN);
				li.StateId = (int) PunchValidationCode.Rejected_JobTransferFailure;

				result = MessageRetriever.retrieveResultMessage(result, li);
			}

			return result;
		}

		public ValidationResult checkIfTransferJobIsNotCurrentJob(string specifiedJob, string lastJobId, ValidationResult result) {
			if (specifiedJob != lastJobId) {
				result.Success = true;
			} else {
				result.Success = false;
				result.Punch.ValidationCode = PunchValidationCode.Rejected_JobTransferFailure;

				LanguageItem li = new LanguageItem();
				li.State = ClockFunctionHelper.getFunctionString(ClockFunction.CLOCK_IN);
				// The message id differs from the punch code: the punch keeps
				// Rejected_JobTransferFailure while the text is looked up under
				// Rejected_AlreadyOnClock.
				li.StateId = (int) PunchValidationCode.Rejected_AlreadyOnClock;

				result = MessageRetriever.retrieveResultMessage(result, li);
			}

			return result;
		}
    }
}
