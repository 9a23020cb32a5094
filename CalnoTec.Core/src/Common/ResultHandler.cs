using System;
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Common;

namespace CalnoTec.Core.Common
{
    /// <summary>
    /// The failures every screen treats alike: a cancelled call shows nothing and a lost
    /// connection shows the no-connection alert. Anything else is left to the caller.
    /// </summary>
    public class ResultHandler
    {
        private const int CancelledCode = -1;
        private const int DisconnectedCode = -5;

        private readonly IAlertBox _alertBox;
        private readonly IStringService _localiser;

        public ResultHandler(IAlertBox alertBox, IStringService localiser)
        {
            _alertBox = alertBox;
            _localiser = localiser;
        }

        /// <summary>
        /// True when the failure was dealt with here.
        /// </summary>
        public bool TryHandleResponse(Result result)
        {
            if (result == null || result.Success)
            {
                return false;
            }
            if (result.Code == DisconnectedCode)
            {
                _alertBox.ShowOK(_localiser.Get("error"), _localiser.Get("session_no_connection"));
                return true;
            }
            return result.Code == CancelledCode;
        }

        /// <summary>
        /// Shows the result's message, or the generic one; onClosed runs when it is dismissed.
        /// </summary>
        public void ShowUnknownError(Result result, Action<object> onClosed = null)
        {
            var message = string.IsNullOrEmpty(result?.Message) ? _localiser.Get("error_unknown") : result.Message;
            _alertBox.ShowOK(_localiser.Get("error"), message, x => onClosed?.Invoke(null));
        }
    }
}
