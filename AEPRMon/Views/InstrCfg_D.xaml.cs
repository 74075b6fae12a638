/*
 * Code-behind for the InstrCfg_D window; it only loads its XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace AEPRMon.Views
{
    public partial class InstrCfg_D : Window
    {
        public InstrCfg_D()
        {
            InitializeComponent();
        }

    }
}
