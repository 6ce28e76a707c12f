// PLACEHOLDER: replaced by the owner of this file.
namespace TELTATRA.Announcer.WPF.ViewModels
{
    public class SayAsViewModel : BaseViewModel
    {
        public void SelectAll(bool isSelected) { }

        public void SelectedChanged() { }

        public void StartImport() { }
    }
}
