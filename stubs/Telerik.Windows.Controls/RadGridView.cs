// Stand-in for Telerik UI for WPF: a data grid.
namespace Telerik.Windows.Controls
{
    /// <summary>A data grid on the standard <see cref="System.Windows.Controls.DataGrid"/>.</summary>
    public class RadGridView : System.Windows.Controls.DataGrid
    {
        public RadGridView()
        {
            CanUserAddRows = false;
        }

        /// <summary> Whether the grid shows a row that adds an item; off by default. </summary>
        public bool ShowInsertRow
        {
            get => CanUserAddRows;
            set => CanUserAddRows = value;
        }
    }
}
