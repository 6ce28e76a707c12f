// Stand-in for Telerik UI for WPF: a label.
namespace Telerik.Windows.Controls
{
    /// <summary>A standard label.</summary>
    public class Label : System.Windows.Controls.Label
    {
    }
}
