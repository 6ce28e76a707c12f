// Stand-in for Telerik UI for WPF: a grid column shown by a cell template or a data member binding.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Telerik.Windows.Controls
{
    /// <summary>A template column that, without a cell template, shows <see cref="DataMemberBinding"/> as text.</summary>
    public class GridViewDataColumn : DataGridTemplateColumn
    {
        /// <summary>Identifies the <see cref="DataMemberBinding"/> dependency property.</summary>
        public static readonly DependencyProperty DataMemberBindingProperty =
            DependencyProperty.Register(nameof(DataMemberBinding), typeof(BindingBase), typeof(GridViewDataColumn));

        /// <summary>Gets or sets the binding of the cell value.</summary>
        public BindingBase DataMemberBinding
        {
            get => (BindingBase)GetValue(DataMemberBindingProperty);
            set => SetValue(DataMemberBindingProperty, value);
        }

        /// <inheritdoc/>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            if (CellTemplate != null || DataMemberBinding == null)
            {
                return base.GenerateElement(cell, dataItem);
            }

            var text = new TextBlock();
            BindingOperations.SetBinding(text, TextBlock.TextProperty, DataMemberBinding);
            return text;
        }

        /// <inheritdoc/>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            if (CellTemplate != null || DataMemberBinding == null)
            {
                return base.GenerateEditingElement(cell, dataItem);
            }

            // TextBox.Text binds two-way by default.
            var box = new TextBox();
            BindingOperations.SetBinding(box, TextBox.TextProperty, DataMemberBinding);
            return box;
        }
    }
}
