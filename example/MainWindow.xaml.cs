/*
 * Window code that fills the fruits list with sample rows and shows a dialog control's Path in an
 * info box.
 */
using System;
using System.Windows;

namespace Lormelor.Wpf.Example
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            fruits.ItemsSource = new[]
            {
                new { Name = "Cherry", Price = 300 },
                new { Name = "Apple", Price = 120 },
                new { Name = "Banana", Price = 90 },
            };
        }

        void ShowPath(object sender, RoutedEventArgs e)
        {
            // The cast throws unless the sender is a CommonDialogControl.
            Info.InfoBox(((CommonDialogControl)sender).Path);
        }
    }
}
