using System;
using System.Runtime.Serialization;

namespace TELTATRA.Announcer.WPF.DispatcherServiceReference
{
    /// <summary> A strategy of a dispatcher server, as FetchAllStrategies returns it. </summary>
    [DataContract(Name = "StrategyDto", Namespace = "http://schemas.datacontract.org/2004/07/TELTATRA.BusinessCore.Dtos")]
    public class StrategyDto
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
