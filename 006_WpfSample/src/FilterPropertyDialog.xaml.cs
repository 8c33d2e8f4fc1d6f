/*
 * Hosts a Windows Forms PropertyGrid in a WPF window, so any object can be edited through its
 * public properties under the given title. The grid changes the passed object directly, and OK
 * closes the window with a true dialog result.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace WpfSample
{
    /// <summary>
    /// Interaction logic for FilterPropertyDialog.xaml
    /// </summary>
    public partial class FilterPropertyDialog : Window
    {
        public FilterPropertyDialog(string name, object property)
        {
            InitializeComponent();

            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            windowsFormsHost1.Child = grid;
            this.Title = name;

            grid.SelectedObject = property;
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
