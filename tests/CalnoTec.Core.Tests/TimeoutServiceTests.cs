/*
 * Checks that calling Cancel right after Run with a 50 ms timeout keeps LogoutAutomaticallyAction
 * from running. The test then waits 300 ms, six times the timeout, before checking that the flag
 * is still false.
 */
using System;
using System.Threading.Tasks;
using CalnoTec.Core.Services;
using Xunit;

namespace CalnoTec.Core.Tests
{
    public class TimeoutServiceTests
    {
        [Fact]
        public async Task ACancelRightAfterRunStopsTheLogout()
        {
            var loggedOut = false;
            var service = new TimeoutService { LogoutAutomaticallyAction = () => loggedOut = true };

            service.Run(TimeSpan.FromMilliseconds(50));
            service.Cancel();
            await Task.Delay(300);

            Assert.False(loggedOut);
        }
    }
}
