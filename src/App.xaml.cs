using System.Linq;
using System.Windows;
using TELTATRA.Announcer.Runtime.Migration;
using TELTATRA.Announcer.WPF.Helpers;
using TELTATRA.Announcer.WPF.Views;

namespace TELTATRA.Announcer.WPF
{
    /// <summary>
    /// The start: one copy only, the store migrated, the engine started, then the window, or with the argument
    /// "background" (start with Windows) only the tray icon until Configure. Ends when the window closes on Exit.
    /// </summary>
    public partial class App
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            if (!SingleInstanceManager.TryTakeInstance())
            {
                Shutdown();
                return;
            }

            MigrationManager.Singleton.Run();
            SingleInstanceManager.Runtime.Start();

            MainWindow = new MainWindow();
            if (!e.Args.Contains("background"))
            {
                MainWindow.Show();
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            SingleInstanceManager.Release();
            base.OnExit(e);
        }
    }
}
