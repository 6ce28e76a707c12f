// Stand-in for Telerik UI for WPF: a button drawn with a path.
namespace Telerik.Windows.Controls
{
    /// <summary>A standard button.</summary>
    public class RadPathButton : System.Windows.Controls.Button
    {
    }
}
