/*
 * Main window code-behind that only loads the window's XAML.
 */
using System.Windows;

namespace AEPRMon
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
