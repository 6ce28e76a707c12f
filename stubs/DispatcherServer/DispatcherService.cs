// Stand-in for the dispatcher server: serves the strategies listed in a text file, one a line,
// "<id> <name>". The file is read at each call, so a change to it shows at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;

namespace DispatcherServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class DispatcherService : IDispatcherService
    {
        private readonly string _strategiesFile;

        public DispatcherService(string strategiesFile)
        {
            _strategiesFile = strategiesFile;
        }

        public List<StrategyDto> FetchAllStrategies()
        {
            return File.ReadAllLines(_strategiesFile)
                .Select(line => line.Trim().Split(new[] { ' ' }, 2))
                .Where(parts => parts.Length == 2)
                .Select(parts => new StrategyDto { Id = Guid.Parse(parts[0]), Name = parts[1].Trim() })
                .ToList();
        }

        /// <summary> Serves the file's strategies on the address (net.tcp, no security) until the host is closed. </summary>
        public static ServiceHost Start(string address, string strategiesFile)
        {
            var host = new ServiceHost(new DispatcherService(strategiesFile));
            host.AddServiceEndpoint(typeof(IDispatcherService), new NetTcpBinding(SecurityMode.None), address);
            host.Open();
            return host;
        }
    }
}
