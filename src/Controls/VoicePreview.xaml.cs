using System.Windows;
using System.Windows.Controls;
using TELTATRA.Announcer.WPF.ViewModels;

namespace TELTATRA.Announcer.WPF.Controls
{
    /// <summary> A play button: the AudioViewModel (DataContext) speaks its preview text. </summary>
    public partial class VoicePreview : UserControl
    {
        public VoicePreview()
        {
            InitializeComponent();
        }

        private void PlayClick(object sender, RoutedEventArgs e)
        {
            (DataContext as AudioViewModel)?.Preview();
        }
    }
}
