// PLACEHOLDER: replaced by the owner of this file.
using System.Windows.Controls;

namespace TELTATRA.Announcer.WPF.Controls
{
    public class VoicePreview : UserControl
    {
    }
}
