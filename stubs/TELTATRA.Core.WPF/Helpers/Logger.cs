// Stand-in for the maker's core WPF library: a logger writing to System.Diagnostics.Trace.
using System;
using System.Diagnostics;
using TELTATRA.Core.WPF.Enumerations;

namespace TELTATRA.Core.WPF.Helpers
{
    /// <summary>Writes log entries to <see cref="Trace"/>; uses no WPF type.</summary>
    public class Logger
    {
        /// <summary>Logs an exception as an error.</summary>
        public void LogException(Exception exception) => LogException(exception, 0, null);

        /// <summary>Logs an exception as an error, with a message.</summary>
        public void LogException(Exception exception, string message) => LogException(exception, 0, message);

        /// <summary>Logs an exception as an error, with an event id and a message.</summary>
        public void LogException(Exception exception, int eventId, string message) =>
            Log(LogType.Error, eventId, message == null ? $"{exception}" : $"{message} {exception}");

        /// <summary>Logs a message of the given type.</summary>
        public void Log(LogType type, int eventId, string message)
        {
            var line = $"[{eventId}] {message}";
            switch (type)
            {
                case LogType.Error:
                    Trace.TraceError(line);
                    break;
                case LogType.Warning:
                    Trace.TraceWarning(line);
                    break;
                default:
                    Trace.TraceInformation(line);
                    break;
            }
        }
    }
}
