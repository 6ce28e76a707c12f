// Stand-in for the dispatcher server: the one operation of its service contract that the
// announcer's configuration program calls, under the contract's own name and actions.
using System.Collections.Generic;
using System.ServiceModel;

namespace DispatcherServer
{
    [ServiceContract(Namespace = "TELTATRA.BusinessCore.Interfaces", Name = "IDispatcherService")]
    public interface IDispatcherService
    {
        [OperationContract(Action = "TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllStrategies", ReplyAction = "TELTATRA.BusinessCore.Interfaces/IDispatcherService/FetchAllStrategiesResponse")]
        List<StrategyDto> FetchAllStrategies();
    }
}
