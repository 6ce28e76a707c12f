// PLACEHOLDER: replaced by the owner of this file.
namespace TELTATRA.Announcer.WPF.ViewModels
{
    public class AudioViewModel : BaseViewModel
    {
    }
}
