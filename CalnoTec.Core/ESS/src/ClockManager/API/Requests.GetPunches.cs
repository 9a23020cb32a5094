/*
 * Defines the punch record a clock sends, plus the POST request and response that carry it to a
 * clock's punch route. Punch holds its wire data as public fields. State, IsStartPunch, IsEndPunch
 * and the break and meal flags are worked out from the Function string on every read. They and
 * ProcessingState are kept out of JSON, so only the raw fields travel. IsStartPunch covers
 * CLOCK_IN and OT_IN, and IsEndPunch covers CLOCK_OUT and OT_OUT.
 */
using System;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.Models.Clocks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Siesta;
using Newtonsoft.Json.Linq;

namespace CalnoTec.Core.ESS.ClockManager.API
{
    public class Punch
    {
        public int Id;
        public string Function;
        public string JobId;
        public string Pin;
        public DateTime? Time;
        public string SerialNumber;
        public string OverrideCode;
        public string OverridePin;
        public bool IsValid;
        public bool ClientValidationPerformed;
        public long Millis; 
        public PunchValidationCode ValidationCode;

        /// <summary>
        /// Recomputed from Function on each read, so changing Function changes State; it is not
        /// serialised.
        /// </summary>
        [JsonIgnore]
        public ClockFunction State
        {
            get
            {
                return ClockFunctionHelper.getFunction(Function);
            }

        }

        [JsonIgnore] 
        public ProcessingState ProcessingState { get; set; }

        [JsonIgnore] 
        public bool IsStartPunch => State == ClockFunction.CLOCK_IN || State == ClockFunction.OT_IN;

        [JsonIgnore] 
        public bool IsEndPunch => State == ClockFunction.CLOCK_OUT || State == ClockFunction.OT_OUT;

        [JsonIgnore]
        public bool IsOnBreakOrMeal =>
            State == ClockFunction.BREAK_IN
            || State == ClockFunction.MEAL_IN;

        [JsonIgnore]
        public bool IsOffBreakOrMeal =>
            State == ClockFunction.BREAK_OUT
            || State == ClockFunction.MEAL_OUT;

        public Punch()
        {
        }

        /// <summary>
        /// Chains to the full constructor with Id set to -1. Neither constructor sets
        /// ValidationCode or ProcessingState, so they keep their default values.
        /// </summary>
        public Punch(string function, string pin, DateTime time, string serialNumber, string overridePin, string jobId, bool isValid, bool clientValidationPerformed, long millis, string overrideCode) : this(-1, function, pin, time, serialNumber, overridePin, jobId, isValid, clientValidationPerformed, millis, overrideCode)
        {
        }

        public Punch(int id, string function, string pin, DateTime time, string serialNumber, string overridePin, string jobId, bool isValid, bool clientValidationPerformed, long millis, string overrideCode)
        {
            Id = id;
            Function = function;
            Pin = pin;
            Time = time;
            SerialNumber = serialNumber;
            OverridePin = overridePin;
            JobId = jobId;
            IsValid = isValid;
            ClientValidationPerformed = clientValidationPerformed;
            Millis = millis;
            OverrideCode = overrideCode;
        }
    }

    /// <summary>
    /// The route's {SerialNumber} placeholder has the same name as the SerialNumber property below.
    /// </summary>
    [RestRoute("/api/clock/{SerialNumber}/punch/", "POST")]
    public class PunchRequest
    {
        public string SerialNumber { get; set; }
        public Punch Punch { get; set; }

    }

    public class PunchResponse
    {
        public bool Accepted { get; set; }
    }
}
