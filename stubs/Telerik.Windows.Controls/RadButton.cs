// Stand-in for Telerik UI for WPF: a button.
namespace Telerik.Windows.Controls
{
    /// <summary>A standard button.</summary>
    public class RadButton : System.Windows.Controls.Button
    {
    }
}
