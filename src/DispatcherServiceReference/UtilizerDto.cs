using System.Runtime.Serialization;

namespace TELTATRA.Announcer.WPF.DispatcherServiceReference
{
    /// <summary> A utilizer of a dispatcher server; the program reads none of its members. </summary>
    [DataContract(Name = "UtilizerDto", Namespace = "http://schemas.datacontract.org/2004/07/TELTATRA.BusinessCore.Dtos")]
    public class UtilizerDto
    {
    }
}
