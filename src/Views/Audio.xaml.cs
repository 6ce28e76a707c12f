/*
 * Code-behind for the audio view: builds its XAML, then attaches a new AudioViewModel.
 */
using TELTATRA.Announcer.Runtime.TextToSpeech;
using TELTATRA.Announcer.WPF.ViewModels;

namespace TELTATRA.Announcer.WPF.Views
{
    public partial class Audio : BaseView
    {
        public Audio()
        {
            InitializeComponent();
            LoadViewModel(new AudioViewModel());
        }
    }
}
