// Stand-in for Telerik UI for WPF: a data grid.
namespace Telerik.Windows.Controls
{
    /// <summary>A data grid on the standard <see cref="System.Windows.Controls.DataGrid"/>.</summary>
    public class RadGridView : System.Windows.Controls.DataGrid
    {
    }
}
