namespace TELTATRA.Announcer.Runtime.Models
{
    /// <summary> A property of an alarm and the placeholder that names it in a format string. </summary>
    public class AlarmProperty
    {
        /// <summary> The name of the AlarmEvent property. </summary>
        public string PropertyName { get; set; }

        /// <summary> The localized name in square brackets, such as [Time]. </summary>
        public string Placeholder { get; set; }
    }
}
