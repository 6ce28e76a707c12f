/*
 * Keeps the configuration window alive behind a tray icon: closing the window only hides it, and
 * the tray menu or a double-click on the icon shows it again. A real exit goes only through the
 * tray's Exit item, which asks for confirmation, sets a flag so OnClosing lets the close through,
 * awaits the runtime stop and then closes. On load the window sets a TabsContainerView as its
 * content, and the handlers that touch tabs read it back by cast and skip their work when it is
 * not there. Which tabs are enabled follows the dirty state of the connectivity and dispatcher
 * view models, wired through their load, save and collection events.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using TELTATRA.Core.WPF.Helpers;
using Application = System.Windows.Application;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;

namespace TELTATRA.Announcer.WPF.Views
{
    public partial class MainWindow
    {

        #region [Variables] 

        /// <summary>
        /// The tray icon lives as long as the window; it is made visible in the constructor and
        /// hidden only on the exit path.
        /// </summary>
        private readonly NotifyIcon _notifyIcon = new NotifyIcon();
        /// <summary>
        /// Set only by ExitApp; while it is true, OnClosing no longer turns a close into a hide, so
        /// the window really closes.
        /// </summary>
        private bool _isExitingFromTray;

        #endregion

        #region [ctor]

        public MainWindow()

        {
            InitializeComponent();
            // The stored language first, so that the title and the tray menu use it.
            Helpers.CultureManager.InitializeLanguage();
            Title = WPF.Resources.Strings.Title;

            _notifyIcon.Icon = WPF.Resources.Strings.SpeakerIcon;
            _notifyIcon.Text = WPF.Resources.Strings.Title;
            _notifyIcon.Visible = true;

            // Both the Configure item and a double-click lead to OnConfigureClick, so the window
            // can always be brought back from the tray.
            _notifyIcon.ContextMenu = new ContextMenu(new[]
            {
                new MenuItem(WPF.Resources.Strings.Configure, OnConfigureClick),
                new MenuItem(WPF.Resources.Strings.Exit, OnExitClick)
            });
            _notifyIcon.DoubleClick += OnConfigureClick;
        }
        #endregion

        #region [Events]

        /// <summary>
        /// Shows the hidden window and puts it back in the taskbar, undoing what OnClosing did when
        /// the user closed it.
        /// </summary>
        private void OnConfigureClick(object sender, EventArgs e)
        {
            Show();
            ShowInTaskbar = true;
        }

        private void OnExitClick(object sender, EventArgs e)
        {
            // Any answer but Yes leaves the app running in the tray.
            var messageBoxResult = RadDialog.Show(WPF.Resources.Strings.Warning_AboutToExit, WPF.Resources.Strings.Title, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            if (messageBoxResult == MessageBoxResult.Yes)
            {
                ExitApp();
            }
        }

        /// <summary>
        /// The flag is set before Close so that OnClosing lets the close through, and Close runs
        /// only after the runtime stop has finished.
        /// </summary>
        private async void ExitApp()
        {
            _isExitingFromTray = true;
            _notifyIcon.Visible = false;
            await Helpers.SingleInstanceManager.Runtime.Stop();
            Close();
        }

        /// <summary>
        /// Returns true when the close may go ahead: nothing is dirty, or the user chose Save or
        /// Discard, which is applied before returning. Returns false on Cancel or when the dialog
        /// is dismissed.
        /// </summary>
        private bool CloseWindowAfterUnsavedChangesPrompt()
        {
            if (!HasUnsavedChanges())
            {
                return true;
            }

            // The Yes, No and Cancel results are shown with the labels Save, Discard and Cancel.
            var messageBoxResult = RadDialog.Show(this, WPF.Resources.Strings.Warning_UnsavedChanges, WPF.Resources.Strings.Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation, WPF.Resources.Strings.Label_Save, WPF.Resources.Strings.Label_Discard, WPF.Resources.Strings.Label_Cancel);
            switch (messageBoxResult)
            {
                case MessageBoxResult.Yes:
                    (Content as TabsContainerView)?.SaveChanges();
                    return true;
                case MessageBoxResult.No:
                    (Content as TabsContainerView)?.DiscardChanges();
                    return true;
                default:
                    //Cancel or just closed the dialog without choosing
                    return false;
            }
        }

        /// <summary>
        /// A close by the user never ends the app: once unsaved changes are settled the close is
        /// cancelled, the window is hidden and a balloon tip says the announcer is still running.
        /// Only the exit path from the tray skips all of this.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (_isExitingFromTray)
            {
                return;
            }

            // Choosing Cancel in the prompt keeps the window open and visible.
            if (!CloseWindowAfterUnsavedChangesPrompt())
            {
                e.Cancel = true;
                return;
            }

            Hide();
            e.Cancel = true;
            ShowInTaskbar = false;

            _notifyIcon.BalloonTipTitle = WPF.Resources.Strings.Title;
            _notifyIcon.BalloonTipText = WPF.Resources.Strings.AnnouncerStillRunning;
            // The argument is the balloon tip timeout in milliseconds.
            _notifyIcon.ShowBalloonTip(400);
        }

        #endregion

        #region [Private Methods]

        private bool HasUnsavedChanges()
        {
            //The issue up front the tab selected may not be initialized, we need to watch the dirty state of each tab just in case it becomes initialized after the fact. 
            return (Content as TabsContainerView)?.AnyTabsDirty() ?? false;
        }

        #endregion

        /// <summary>
        /// Subscribing to ModelLoaded makes the dispatcher hookup run again each time that model is
        /// loaded; the direct call does it once now for the current model.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            Content = new TabsContainerView();

            Announcer.WPF.ViewModels.DispatchersViewModel.Singleton.ModelLoaded += HookupDispatcher;

            HookupDispatcher(null, null);
        }

        /// <summary>
        /// If the connectivity settings are dirty when the window is first rendered, the user is
        /// kept on the Connectivity tab with the other four tabs disabled until that model is
        /// saved, when EnableTabs turns them back on.
        /// </summary>
        protected override void OnContentRendered(EventArgs e)
        {
            var tabsContainer = Content as TabsContainerView;
            if (tabsContainer?.ConnectivityView?.DataContext is ViewModels.ConnectivityViewModel connectivityViewModel)
            {
                if (connectivityViewModel.IsSelfDirty)
                {
                    tabsContainer.ConnectivityTab.IsSelected = true;
                    tabsContainer.SayAsTab.IsEnabled = false;
                    tabsContainer.AlarmFormatTab.IsEnabled = false;
                    tabsContainer.AudioTab.IsEnabled = false;
                    tabsContainer.SubscriptionTab.IsEnabled = false;
                    connectivityViewModel.ModelSaved += EnableTabs;
                }
            }
            base.OnContentRendered(e);
        }

        #region [Events]

        /// <summary>
        /// Removing each handler before adding it keeps repeated calls from stacking duplicate
        /// subscriptions on the same objects; the last call syncs the subscription tab once.
        /// </summary>
        private void HookupDispatcher(object sender, EventArgs e)
        {

            ViewModels.DispatchersViewModel.Singleton.Model.DispatcherCollection.CollectionChanged -= DispatcherCollectionChanged;
            ViewModels.DispatchersViewModel.Singleton.Model.DispatcherCollection.CollectionChanged += DispatcherCollectionChanged;
            ViewModels.DispatchersViewModel.Singleton.ModelSaved -= DispatcherSaved;
            ViewModels.DispatchersViewModel.Singleton.ModelSaved += DispatcherSaved;
            DispatcherCollectionChanged(null, null);

        }

        /// <summary>
        /// Only while the connectivity page is the selected tab content, the subscription tab is
        /// enabled exactly when the dispatchers model is not dirty; with another tab selected its
        /// state is left as it is.
        /// </summary>
        private void DispatcherCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            var tabsContainer = Content as TabsContainerView;
            if (tabsContainer != null)
            {

                var content = tabsContainer.Content as Telerik.Windows.Controls.RadTabControl;
                if (content?.SelectedContent is Connectivity)
                {
                    tabsContainer.SubscriptionTab.IsEnabled = !ViewModels.DispatchersViewModel.Singleton.IsDirty;
                }

            }
        }

        /// <summary>
        /// Saving the dispatchers re-enables the subscription tab whichever tab is selected.
        /// </summary>
        private void DispatcherSaved(object sender, EventArgs e)
        {
            var tabsContainer = Content as TabsContainerView;
            if (tabsContainer != null)
            {
                tabsContainer.SubscriptionTab.IsEnabled = true;
 
            }
        }

        /// <summary>
        /// Re-enables the four tabs disabled in OnContentRendered and unsubscribes itself, so later
        /// connectivity saves do not run it again.
        /// </summary>
        private void EnableTabs(object sender, EventArgs e)
        {
            var tabsContainer = Content as TabsContainerView;

            if (tabsContainer != null)
            {
                tabsContainer.SayAsTab.IsEnabled = true;
                tabsContainer.AlarmFormatTab.IsEnabled = true;
                tabsContainer.AudioTab.IsEnabled = true;
                tabsContainer.SubscriptionTab.IsEnabled = true;
                if (tabsContainer.ConnectivityView.DataContext is ViewModels.ConnectivityViewModel connectivityViewModel)
                {
                    connectivityViewModel.ModelSaved -= EnableTabs;
                }
            }
        }
        #endregion
    }
}
