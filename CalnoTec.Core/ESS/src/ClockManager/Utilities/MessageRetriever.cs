using Consortium.Client.Core;
using TinyIoC;
using CalnoTec.Core.ESS.ClockManager.Constants;
using CalnoTec.Core.ESS.ClockManager.DTO;

namespace CalnoTec.Core.ESS.ClockManager.Utilities
{
    /// <summary>
    /// Puts the localised text of a language item into the result's message; a null item leaves the result as it is.
    /// </summary>
    public static class MessageRetriever
    {
        public static ValidationResult retrieveResultMessage(ValidationResult result, LanguageItem item)
        {
            if (item != null)
            {
                var key = ClockMessageKeys.For(item.State, item.StateId);
                TinyIoCContainer.Current.TryResolve<IStringService>(out var localiser);
                result.Message = localiser != null ? localiser.Get(key) : key;
            }
            return result;
        }
    }
}
