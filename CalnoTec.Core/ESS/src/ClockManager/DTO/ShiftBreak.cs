/*
 * Break or meal slot inside a Shift; either time may be null.
 */
using System;

namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    public class ShiftBreak
    {
        public string TypeCode;
        public DateTime? Start;
        public DateTime? End;
    }
}
