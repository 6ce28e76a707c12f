// Stand-in for Telerik UI for WPF: a tab item.
namespace Telerik.Windows.Controls
{
    /// <summary>A tab of a <see cref="RadTabControl"/>.</summary>
    public class RadTabItem : System.Windows.Controls.TabItem
    {
    }
}
