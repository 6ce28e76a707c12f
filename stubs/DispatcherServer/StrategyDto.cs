// Stand-in for the dispatcher server: a strategy as the server sends it.
using System;
using System.Runtime.Serialization;

namespace DispatcherServer
{
    [DataContract(Name = "StrategyDto", Namespace = "http://schemas.datacontract.org/2004/07/TELTATRA.BusinessCore.Dtos")]
    public class StrategyDto
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
