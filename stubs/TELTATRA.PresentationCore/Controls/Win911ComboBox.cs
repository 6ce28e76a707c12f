// Stand-in for the maker's presentation library: the program's combo box.
using System.Windows.Controls;

namespace TELTATRA.PresentationCore.Controls
{
    /// <summary>A standard combo box.</summary>
    public class Win911ComboBox : ComboBox
    {
    }
}
