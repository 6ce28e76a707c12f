// Stand-in for Telerik UI for WPF: a tab control with extra content beside the tab headers.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Telerik.Windows.Controls
{
    /// <summary>A <see cref="TabControl"/> that shows <see cref="AdditionalContent"/> right of the tab headers.</summary>
    public class RadTabControl : TabControl
    {
        /// <summary>Identifies the <see cref="AdditionalContent"/> dependency property.</summary>
        public static readonly DependencyProperty AdditionalContentProperty =
            DependencyProperty.Register(nameof(AdditionalContent), typeof(object), typeof(RadTabControl));

        /// <summary>Initializes a new instance with a template that places the additional content beside the tabs.</summary>
        public RadTabControl()
        {
            var extra = new FrameworkElementFactory(typeof(ContentPresenter));
            extra.SetValue(DockPanel.DockProperty, Dock.Right);
            extra.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(AdditionalContentProperty));

            var tabs = new FrameworkElementFactory(typeof(TabPanel));
            tabs.SetValue(Panel.IsItemsHostProperty, true);

            var header = new FrameworkElementFactory(typeof(DockPanel));
            header.SetValue(DockPanel.DockProperty, Dock.Top);
            header.AppendChild(extra);
            header.AppendChild(tabs);

            var content = new FrameworkElementFactory(typeof(ContentPresenter));
            content.SetValue(ContentPresenter.ContentSourceProperty, "SelectedContent");

            var root = new FrameworkElementFactory(typeof(DockPanel));
            root.AppendChild(header);
            root.AppendChild(content);

            Template = new ControlTemplate(typeof(RadTabControl)) { VisualTree = root };
        }

        /// <summary>Gets or sets the content shown beside the tab headers.</summary>
        public object AdditionalContent
        {
            get => GetValue(AdditionalContentProperty);
            set => SetValue(AdditionalContentProperty, value);
        }
    }
}
