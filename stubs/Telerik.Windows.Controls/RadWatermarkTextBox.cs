// Stand-in for Telerik UI for WPF: a text box with a watermark.
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    /// <summary>A text box that holds a watermark (not drawn by this stand-in).</summary>
    public class RadWatermarkTextBox : TextBox
    {
        /// <summary>Identifies the <see cref="WatermarkContent"/> dependency property.</summary>
        public static readonly DependencyProperty WatermarkContentProperty =
            DependencyProperty.Register(nameof(WatermarkContent), typeof(object), typeof(RadWatermarkTextBox));

        /// <summary>Gets or sets the watermark.</summary>
        public object WatermarkContent
        {
            get => GetValue(WatermarkContentProperty);
            set => SetValue(WatermarkContentProperty, value);
        }
    }
}
