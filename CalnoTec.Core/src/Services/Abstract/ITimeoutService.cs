/*
 * Declares a cancellable timer that runs for a given period, with an automatic logout callback.
 */
using System;

namespace CalnoTec.Core.Services.Abstract
{
    public interface ITimeoutService
    {
        Action LogoutAutomaticallyAction { get; set; }

        void Run(TimeSpan period);
        void Cancel();
    }
}
