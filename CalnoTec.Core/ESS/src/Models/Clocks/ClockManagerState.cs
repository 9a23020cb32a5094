/*
 * Cached snapshot of clock manager data: the user's clocks, the clock user, punch history and any
 * error, with an update time and a lifespan. IsValid and ErrorBody both judge the snapshot through
 * AvailableClocks. AvailableClocks keeps only enabled clocks and can narrow them by business unit.
 * ErrorBody turns an unusable or failed state into a localised message.
 */
using System;
using System.Collections.Generic;
using Consortium.Client.Core;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using Newtonsoft.Json;
using TinyIoC;
using System.Linq;

namespace CalnoTec.Core.ESS.Models.Clocks
{
    public enum ForceClockErrorMessage
    {
        None,
        NoState,
        NoClocks,
        NoUser
    }

    public class ClockManagerState
    {
        /// <summary>
        /// May be null; AvailableClocks treats a null list as no clocks.
        /// </summary>
        public List<ClockSettings> Clocks { get; set; }
        public ClockUser User { get; set; }
        public List<Punch> History { get; set; }
        public DateTime LastUpdateTime { get; set; }
        public TimeSpan Lifespan { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Computed on every read and not serialised. It needs a user and at least one enabled
        /// clock from any business unit.
        /// </summary>
        [JsonIgnore]
        public bool IsValid
        {
            get
            {
                var clocks = AvailableClocks();
                return User != null && clocks != null && clocks.Count > 0;
            }
        }

        public ClockManagerState()
        {
        }

        /// <summary>
        /// Picks one headline by priority: missing state, then no enabled clocks, then missing
        /// user, else a general failure. A force value only wins at its own step, so NoUser with no
        /// enabled clocks still yields the clocks message. Code and message are appended when
        /// either is set; for example, ErrorCode 0 with ErrorMessage "timeout" adds "[0] :
        /// timeout". The footer is always appended.
        /// </summary>
        public static string ErrorBody(ClockManagerState state, ForceClockErrorMessage force = ForceClockErrorMessage.None)
        {
            string message = string.Empty;
            var localiser = TinyIoCContainer.Current.Resolve<IStringService>();

            if (state == null || force == ForceClockErrorMessage.NoState)
            {
                message += localiser.Get("clock_manager_statefail");
            }
            else if (state.AvailableClocks() == null || state.AvailableClocks().Count == 0 || force == ForceClockErrorMessage.NoClocks)
            {
                message += localiser.Get("clock_manager_clocksfail");
            }
            else if (state.User == null || force == ForceClockErrorMessage.NoUser)
            {
                message += localiser.Get("clock_manager_userfail");
            }
            else
            {
                message += localiser.Get("clock_manager_generalfail");
            }

            if (state != null)
            {
                if (state.ErrorCode != 0 || !string.IsNullOrEmpty(state.ErrorMessage))
                {
                    message += string.Format("\n\n[{0}] : {1}", state.ErrorCode, state.ErrorMessage);
                }
            }

            message += string.Format("\n\n{0}", localiser.Get("clock_manager_error_footer_promtp"));

            return message;
        }

        public List<ClockSettings> AvailableClocks()
        {
            return AvailableClocks(string.Empty);
        }

        /// <summary>
        /// A clock whose Details is null counts as disabled, and an empty buid matches every clock.
        /// The fallback runs before returnFirst, so it returns every enabled clock even when
        /// returnFirst is true. Example with enabled clocks A (unit 1) and B (unit 2): buid "3"
        /// with the fallback gives [A, B]; buid "1" with returnFirst gives [A].
        /// </summary>
        public List<ClockSettings> AvailableClocks(string buid, bool returnFirst = false, bool returnAllIfNoBUIDClocks=false)
        {
            var available = Clocks != null ? Clocks.Where(x=>x.Details?.IsEnabled == true).ToList() : new List<ClockSettings>();
            var list = available.Where(x => string.IsNullOrEmpty(buid) || x.BusinessUnitId == buid).ToList();
            if(returnAllIfNoBUIDClocks && list.Count == 0)
            {
                return available;
            }
            if (returnFirst)
            {
                var firstOnly = new List<ClockSettings>();
                var item = list.FirstOrDefault();
                if (item != null)
                {
                    firstOnly.Add(item);
                }
                return firstOnly;
            }
            return list;
        }        
    }
}
