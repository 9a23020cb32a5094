/*
 * Supplies the current local time through IClock, reading DateTime.Now on every access.
 */
using System;
using Consortium.Client.Core;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    [ConsortiumService]
    public class Clock : IClock
    {
        public DateTime Now => DateTime.Now;
    }
}
