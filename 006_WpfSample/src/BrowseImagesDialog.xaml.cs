/*
 * Shows a set of images as a grid of thumbnails, each with a check box, and reports which images
 * were checked. The constructor builds one cell per image. Selected reads the check boxes back
 * from those cells, and the select-all handlers set every box at once. All three depend on each
 * cell being a Grid whose child 0 is the viewer and child 1 is the check box.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Zennotia.ManagedCv;

namespace WpfSample
{
    /// <summary>
    /// Interaction logic for BrowseImagesDialog.xaml
    /// </summary>
    public partial class BrowseImagesDialog : Window
    {
        public BrowseImagesDialog(IEnumerable<ManagedImage> images)
        {
            InitializeComponent();

            int i = 0;
            foreach (ManagedImage image in images)
            {
                Zennotia.ManagedCv.Wpf.ImageViewer viewer = new Zennotia.ManagedCv.Wpf.ImageViewer();
                viewer.Margin = new Thickness(2);
                viewer.Source = image;

                CheckBox checkBox = new CheckBox();
                checkBox.Content = string.Empty;

                Grid grid = new Grid();
                grid.Children.Add(viewer);
                // Order matters: Selected and the select-all handlers find the viewer and check
                // box by index 0 and 1, and the later child draws over the viewer.
                grid.Children.Add(checkBox);

                // Cells fill four columns per row, left to right; for example the sixth image (i =
                // 5) goes to row 1, column 1.
                Grid.SetRow(grid, i / 4);
                Grid.SetColumn(grid, i % 4);
                gridContent.Children.Add(grid);

                ++i;
            }
        }

        public ICollection<ManagedImage> Selected
        {
            get
            {
                List<ManagedImage> list = new List<ManagedImage>();
                foreach (UIElement ele in gridContent.Children)
                {
                    Grid grid = ele as Grid;
                    // Any child of gridContent that is not a two-child Grid is skipped.
                    if (grid != null && grid.Children.Count == 2)
                    {
                        CheckBox checkBox = grid.Children[1] as CheckBox;
                        Zennotia.ManagedCv.Wpf.ImageViewer viewer = grid.Children[0] as Zennotia.ManagedCv.Wpf.ImageViewer;
                        // IsChecked is a nullable bool, so comparing with true treats an
                        // indeterminate box as unchecked.
                        if (checkBox.IsChecked == true)
                        {
                            list.Add(viewer.Source as ManagedImage);
                        }
                    }
                }
                return list;
            }
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // A true DialogResult is what ShowDialog returns to the caller.
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Sets every cell's check box to match the select-all box; the Unchecked handler below
        /// clears them in the same way.
        /// </summary>
        private void checkBoxSelectAll_Checked(object sender, RoutedEventArgs e)
        {
            foreach (UIElement ele in gridContent.Children)
            {
                Grid grid = ele as Grid;
                if (grid != null && grid.Children.Count == 2)
                {
                    CheckBox checkBox = grid.Children[1] as CheckBox;
                    checkBox.IsChecked = true;
                }
            }
        }

        private void checkBoxSelectAll_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (UIElement ele in gridContent.Children)
            {
                Grid grid = ele as Grid;
                if (grid != null && grid.Children.Count == 2)
                {
                    CheckBox checkBox = grid.Children[1] as CheckBox;
                    checkBox.IsChecked = false;
                }
            }
        }
    }
}
