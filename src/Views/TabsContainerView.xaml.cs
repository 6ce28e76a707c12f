/*
 * Hosts the settings tabs and gives the main window one place to ask whether any tab is dirty and
 * to save or discard them all. On first load it shows a notice when a migration has been
 * performed, and the help handler opens a PDF from the Program Files (x86) folder, showing a
 * not-found message when the file is missing or cannot be opened.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Input;
using TELTATRA.Announcer.Runtime.Migration;
using TELTATRA.Announcer.WPF.Helpers;
using TELTATRA.Core.WPF.BaseClasses;
using TELTATRA.Core.WPF.Helpers;
using TELTATRA.Core.WPF.ViewModel;
using TELTATRA.Announcer.WPF.ViewModels;

namespace TELTATRA.Announcer.WPF.Views
{
    public partial class TabsContainerView
    {

        #region [ctor]

        public TabsContainerView()
        {
            InitializeComponent();
            this.Loaded += TabsContainerViewLoaded;
        }

        /// <summary>
        /// Unsubscribing first means the migration notice is shown on the first Loaded only, even
        /// if the view is loaded again later.
        /// </summary>
        private void TabsContainerViewLoaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= TabsContainerViewLoaded;
            if (MigrationManager.Singleton.HasPerformMigration)
            {
                var baseView = new BaseView();
                baseView.Show(WPF.Resources.Strings.Label_Important,WPF.Resources.Strings.MigrationMessage);
            }  
        }

        #endregion

        #region [Events]

        private void DisplayHelpWindow(object sender, RoutedEventArgs e)
        {
            try
            {
                var pdfFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),@"TELTATRA Software\Announcer\Announcer.pdf");
                

                if (File.Exists(pdfFilePath))
                {
                    // The wait cursor covers only the Process.Start call; the catch clears it too,
                    // because an exception skips the reset on the next line.
                    Mouse.OverrideCursor = Cursors.Wait;
                    Process.Start(pdfFilePath);
                    Mouse.OverrideCursor = null;
                }
                else
                {
                    //File does not exist
                    Show(WPF.Resources.Strings.Label_HelpDocument, WPF.Resources.Strings.Error_HelpFileNotFound);
                }
            }
            catch (Exception exception)
            {
                Mouse.OverrideCursor = null;
                Logger.LogException(exception, 0, "Error occured while opening help document.");
                // Every failure, not just a missing file, ends with the same not-found message
                // after being logged.
                Show(WPF.Resources.Strings.Label_HelpDocument, WPF.Resources.Strings.Error_HelpFileNotFound);
            }
        }

        #endregion


        /// <summary>
        /// Checks the five tab view models by direct cast, so each DataContext must be of the
        /// expected type or the cast throws; it returns true at the first dirty one.
        /// </summary>
        public bool AnyTabsDirty()
        {
            if (((SubscriptionViewModel)(SubscriptionView.DataContext)).IsDirty)
            {
                return true;
            }
            if (((AudioViewModel) (AudioView.DataContext)).IsDirty)
            {
                return true;
            }
            if (((AlarmFormatViewModel) (AlarmFormatView.DataContext)).IsDirty)
            {
                return true;
            }
            if ( ((SayAsViewModel) (SayAsView.DataContext)).IsDirty)
            {
                return true;
            }
            if (((ConnectivityViewModel)(ConnectivityView.DataContext)).IsDirty)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Walks the tab items, takes the DataContext of each item's content as a
        /// WIN911ViewModelBase and cancels the dirty ones; items without such a view model are
        /// skipped.
        /// </summary>
        public void DiscardChanges()
        {
            foreach (var tabItem in RadTabControls.Items)
            {
                var viewModel = ((tabItem as System.Windows.Controls.ContentControl).Content as FrameworkElement)?.DataContext as WIN911ViewModelBase;
                if (viewModel != null)
                {
                    if (viewModel.IsDirty)
                    {
                        viewModel.Cancel();
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as DiscardChanges, but a dirty model with validation errors is cancelled
        /// instead of saved, so invalid edits are dropped rather than stored.
        /// </summary>
        public void SaveChanges()
        {
            foreach (var tabItem in RadTabControls.Items)
            {
                var viewModel = ((tabItem as System.Windows.Controls.ContentControl).Content as FrameworkElement)?.DataContext as WIN911ViewModelBase;
                if (viewModel != null)
                {
                    if (viewModel.IsDirty)
                    {
                        if (viewModel.HasErrors)
                        {
                            //Hasn't been validated, just cancel
                            viewModel.Cancel();
                        }
                        else
                        {
                            viewModel.Save();
                        }
                    }
                }
            }
        }
    }
}
