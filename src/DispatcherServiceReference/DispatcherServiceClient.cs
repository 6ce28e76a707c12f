using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace TELTATRA.Announcer.WPF.DispatcherServiceReference
{
    /// <summary>
    /// Client of a dispatcher server's service, with the endpoint of App.config; UpdateClient
    /// points it at one dispatcher. Only the operations that the program calls are here.
    /// </summary>
    public class DispatcherServiceClient : ClientBase<IDispatcherService>
    {
        public List<StrategyDto> FetchAllStrategies()
        {
            return Channel.FetchAllStrategies();
        }

        /// <summary> Runs the call on a worker task: Mono's channels send a Task-based operation under a wrong message name. </summary>
        public Task<List<StrategyDto>> FetchAllStrategiesAsync()
        {
            return Task.Run(() => FetchAllStrategies());
        }
    }
}
