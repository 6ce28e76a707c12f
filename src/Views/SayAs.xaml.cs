using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TELTATRA.Announcer.WPF.ViewModels;
using Telerik.Windows.Controls;
using CheckBox = System.Windows.Controls.CheckBox;

// ReSharper disable RedundantExtendsListEntry
namespace TELTATRA.Announcer.WPF.Views
{
    /// <summary> Interaction logic for SayAs.xaml </summary>
    /// <seealso cref="System.Windows.Controls.UserControl" />
    /// <seealso cref="System.Windows.Markup.IComponentConnector" />
    public partial class SayAs : BaseView
    {
        /// <summary> Initializes a new instance of the <see cref="SayAs" /> class. </summary>
        public SayAs()
        {
            this.InitializeComponent();
            LoadViewModel(new SayAsViewModel());
        }

        private void SelectAllCheckBox_OnClick(object sender, RoutedEventArgs e)
        {
            // Handlers do nothing until a SayAsViewModel is bound as DataContext.
            if (DataContext is not SayAsViewModel viewModel)
            {
                return;
            }

            // A click has already toggled the header box, so its new state is pushed to every row;
            // an indeterminate (null) state counts as unchecked.
            viewModel.SelectAll(SelectAllCheckBox.IsChecked.GetValueOrDefault());
            // Row checkboxes raise SelectedChanged on Checked and Unchecked, but this call keeps
            // the view model refreshed even when no row changes state.
            viewModel.SelectedChanged();
        }

        private void ImportButtonClick(object sender, RoutedEventArgs e)
        {
            if (DataContext is not SayAsViewModel viewModel)
            {
                return;
            }

            viewModel.StartImport();
        }

        private void SelectedCheckboxChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext is not SayAsViewModel viewModel)
            {
                return;
            }

            // Checked and Unchecked come before the binding writes the row's selection: write it first.
            ((CheckBox)sender).GetBindingExpression(ToggleButton.IsCheckedProperty)?.UpdateSource();
            viewModel.SelectedChanged();
        }
    }
}
