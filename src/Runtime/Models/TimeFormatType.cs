namespace TELTATRA.Announcer.Runtime.Models
{
    /// <summary> How the time of an alarm is worded in an announcement. </summary>
    public enum TimeFormatType
    {
        ShortTime,
        LongTime,
        ShortDateShortTime,
        ShortDateLongTime,
    }
}
