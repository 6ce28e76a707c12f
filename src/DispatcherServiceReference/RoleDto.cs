using System.Runtime.Serialization;

namespace TELTATRA.Announcer.WPF.DispatcherServiceReference
{
    /// <summary> A role of a dispatcher server; the program reads none of its members. </summary>
    [DataContract(Name = "RoleDto", Namespace = "http://schemas.datacontract.org/2004/07/TELTATRA.BusinessCore.Dtos")]
    public class RoleDto
    {
    }
}
