/*
 * Decides whether a punch may go through under an override by writing an accepted or rejected
 * code, a success flag and a message onto the ValidationResult it is given. validate acts only
 * when the result already has SelfOverride set; it then compares the user's own PIN with the
 * override PIN entered on the punch. Otherwise the result passes through untouched. A separate
 * check accepts or rejects based on whether a given user is a manager. Each method changes the
 * result it receives and returns that same object, so result.Punch must already be set.
 */
using CalnoTec.Core.ESS.ClockManager.Constants;
using CalnoTec.Core.ESS.ClockManager.DTO;
using System;
using CalnoTec.Core.ESS.ClockManager.API;
using Consortium.App.Core;
using CalnoTec.Core.ESS.ClockManager.Constants.API;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Override
{
    public class OverrideValidator : IValidator
    {

        /// <summary>
        /// When SelfOverride is true, user and punch must be non-null, because their PINs are read
        /// directly.
        /// </summary>
        public ValidationResult validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings)
        {
            // check if self override is on - if so, check if user and override pins are the same
            if (result.SelfOverride)
            {
                result = checkSelfOverride(user.Pin, punch.OverridePin, result);
            }

            return result;

        }

        public ValidationResult checkSelfOverride(string userPin, string overridePin, ValidationResult result)
        {
            // check if override and user pin are the same if not null
            if (userPin != null && overridePin != null)
            {
                // string.Equals compares ordinally and case-sensitively, so a stored PIN "0123"
                // accepts only "0123" exactly, not "123".
                if (userPin.Equals(overridePin))
                {
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                    result.Success = true;
                    result.Message = "Success";
                }
                else
                {
                    result.Punch.ValidationCode = PunchValidationCode.Rejected;
                    result.Success = false;
                    result.Message = "Unable to Override";
                }
            }
            else
            {
                // A missing PIN on either side is treated the same as a mismatch, not as an error.
                result.Punch.ValidationCode = PunchValidationCode.Rejected;
                result.Success = false;
                result.Message = "Unable to Override";
            }
            return result;
        }

        /// <summary>
        /// A null user and a user who is not a manager get the same rejection code and message, so
        /// a caller cannot tell the two apart from the result.
        /// </summary>
        public ValidationResult checkMatchingUserIsManager(ClockUser user, ValidationResult result)
        {
            // check that the user is a manager
            if (user != null)
            {
                // if he is then indicate that 
                if (user.IsManager == true)
                {
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                    result.Success = true;
                    result.Message = "Manager authentication successful";
                    return result;
                }
                else
                {
                    result.Punch.ValidationCode = PunchValidationCode.Rejected_ManagerAuthFailed;
                    result.Success = false;
                    result.Message = "Manager authentication failed";
                    return result;
                }
            }
            else
            {
                result.Punch.ValidationCode = PunchValidationCode.Rejected_ManagerAuthFailed;
                result.Success = false;
                result.Message = "Manager authentication failed";
                return result;
            }
        }
        
    }
}
