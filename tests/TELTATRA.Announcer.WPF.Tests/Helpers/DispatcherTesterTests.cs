/*
 * Starts a local dispatcher server backed by a temporary file and tests a connection to it, then
 * tests the same item again after the server is disposed. The result reports Succeeded and, when
 * the connection fails, a non-empty Error.
 */
using System.IO;
using System.Threading.Tasks;
using DispatcherServer;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.WPF.Helpers;
using Xunit;

namespace TELTATRA.Announcer.WPF.Tests.Helpers
{
    public class DispatcherTesterTests
    {
        [Fact]
        public async Task TestDispatcherConnection_SucceedsWhenTheServerAnswers_ElseGivesTheReason()
        {
            var item = new DispatcherItem { DispatcherHostAddress = "localhost" };
            var file = Path.GetTempFileName();
            using (DispatcherService.Start("net.tcp://localhost:8733/DispatcherService", file))
            {
                var result = await DispatcherTester.TestDispatcherConnection(item);
                // Error is passed as the assertion message, so a failure to reach the live server
                // shows its reason.
                Assert.True(result.Succeeded, result.Error);
            }
            File.Delete(file);

            var failed = await DispatcherTester.TestDispatcherConnection(item);
            Assert.False(failed.Succeeded);
            Assert.NotEmpty(failed.Error);
        }
    }
}
