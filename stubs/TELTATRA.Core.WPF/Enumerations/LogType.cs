// Stand-in for the maker's core WPF library: kinds of log entries.
namespace TELTATRA.Core.WPF.Enumerations
{
    /// <summary>The severity of a log entry.</summary>
    public enum LogType
    {
        /// <summary>An error.</summary>
        Error,

        /// <summary>A warning.</summary>
        Warning,

        /// <summary>Information.</summary>
        Information,
    }
}
