namespace TELTATRA.Announcer.WPF.Helpers
{
    /// <summary> The outcome of a dispatcher connection test. </summary>
    public class DispatcherTestResult
    {
        public bool Succeeded { get; set; }

        /// <summary> Why the test failed; null when it succeeded. </summary>
        public string Error { get; set; }
    }
}
