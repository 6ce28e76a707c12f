using System;
using System.Threading.Tasks;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.Runtime.Helpers;
using TELTATRA.Announcer.WPF.DispatcherServiceReference;

namespace TELTATRA.Announcer.WPF.Helpers
{
    /// <summary> Tests whether a dispatcher answers, by fetching its strategies. </summary>
    public static class DispatcherTester
    {
        private static DispatcherServiceClient _client;

        /// <summary> Succeeded when the dispatcher answers; else Error holds why, a cancel included. </summary>
        public static async Task<DispatcherTestResult> TestDispatcherConnection(DispatcherItem item)
        {
            try
            {
                var client = _client = new DispatcherServiceClient();
                client.UpdateClient(item);
                await client.FetchAllStrategiesAsync();
                client.Close();
                return new DispatcherTestResult { Succeeded = true };
            }
            catch (Exception e)
            {
                return new DispatcherTestResult { Error = e.Message };
            }
        }

        /// <summary> Aborts the running test. </summary>
        public static void CancelTest() => _client?.Abort();
    }
}
