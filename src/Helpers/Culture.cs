namespace TELTATRA.Announcer.WPF.Helpers
{
    /// <summary> A language the program can be shown in. </summary>
    public class Culture
    {
        /// <summary> The culture's code, such as en-US. </summary>
        public string Code { get; set; }

        /// <summary> The language's name in that language. </summary>
        public string Name { get; set; }
    }
}
