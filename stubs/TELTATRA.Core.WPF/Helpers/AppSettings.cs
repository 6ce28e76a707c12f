// Stand-in for the maker's core WPF library: the application's settings.
using System.Configuration;

namespace TELTATRA.Core.WPF.Helpers
{
    /// <summary>Reads settings from the application's configuration file.</summary>
    public static class AppSettings
    {
        /// <summary>Gets the "DispatcherEndpoint" app setting, or null when absent.</summary>
        public static string DispatcherEndpoint => ConfigurationManager.AppSettings["DispatcherEndpoint"];
    }
}
