using System.Runtime.Serialization;

namespace TELTATRA.Announcer.WPF.DispatcherServiceReference
{
    /// <summary> A label of a dispatcher server; the program reads none of its members. </summary>
    [DataContract(Name = "LabelDto", Namespace = "http://schemas.datacontract.org/2004/07/TELTATRA.BusinessCore.Dtos")]
    public class LabelDto
    {
    }
}
