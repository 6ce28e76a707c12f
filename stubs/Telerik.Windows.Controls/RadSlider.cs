// Stand-in for Telerik UI for WPF: a slider.
namespace Telerik.Windows.Controls
{
    /// <summary>A standard slider.</summary>
    public class RadSlider : System.Windows.Controls.Slider
    {
    }
}
