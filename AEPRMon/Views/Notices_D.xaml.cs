/*
 * Loads the embedded RTF resource AEPRMon.extras.notices.rtf into rtb on construction; selecting
 * everything first makes the load replace all existing content.
 */
using System.Windows;
using static System.Reflection.Assembly;
using System.Windows.Controls;

namespace AEPRMon.Views
{
    public partial class Notices_D : Window
    {
        public Notices_D()
        {
            InitializeComponent();
            var noticesStream = GetExecutingAssembly().GetManifestResourceStream("AEPRMon.extras.notices.rtf");
            rtb.SelectAll();
            rtb.Selection.Load(noticesStream, DataFormats.Rtf);
        }
    }
}
