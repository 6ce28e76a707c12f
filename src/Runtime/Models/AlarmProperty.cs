// PLACEHOLDER: replaced by the owner of this file.
namespace TELTATRA.Announcer.Runtime.Models
{
    public class AlarmProperty
    {
        public string PropertyName { get; set; }

        public string Placeholder { get; set; }
    }
}
