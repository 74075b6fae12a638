/*
 * Code-behind for the About window; it only loads the XAML-defined content.
 */
using System.Windows;

namespace AEPRMon.Views
{
    public partial class About_D : Window
    {
        public About_D()
        {
            InitializeComponent();
        }
    }
}
