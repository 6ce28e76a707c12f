using System;
using System.Globalization;

namespace TELTATRA.Announcer.WPF.Helpers
{
    /// <summary> Tells the culture that the program has just switched to. </summary>
    public class CultureChangeEventArg : EventArgs
    {
        public CultureChangeEventArg(CultureInfo culture)
        {
            Culture = culture;
        }

        public CultureInfo Culture { get; }
    }
}
