/*
 * Drives the main window through three things: a status log shared by every instance, a Serial6301
 * link and an InstrCfg_DVM holding the instrument settings. Connect copies port, baud and address
 * from the settings onto the link before connecting. Settings edits a copy of the settings and
 * keeps it only on OK. About shows whatever device info the link currently holds.
 */
using System.Collections.ObjectModel;
using AEPRMon.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MvvmDialogs;

namespace AEPRMon
{
    /// <summary>
    /// The main window: the status log, the 6301 connection and the instrument settings.
    /// </summary>
    public partial class MainWindowViewModel : ObservableObject
    {
        /// <summary>
        /// Static so that LogStatusMessage works without an instance; every view model's StatusLog
        /// returns this same collection.
        /// </summary>
        private static readonly ObservableCollection<string> statusLog = new();

        private readonly IDialogService dlgService;
        private readonly Serial6301 aepr = new();
        private InstrCfg_DVM instrCfg;

        public MainWindowViewModel(IDialogService ds)
        {
            dlgService = ds;
            instrCfg = new InstrCfg_DVM(ds);
        }

        public ObservableCollection<string> StatusLog => statusLog;

        public static void LogStatusMessage(string msg)
        {
            statusLog.Add(msg);
        }

        [RelayCommand]
        private void Connect()
        {
            aepr.ComPortNumber = (int)(E_COMPort)instrCfg.ComPort.Value;
            aepr.ComBaud = (int)(E_COMBaud)instrCfg.ComBaud.Value;
            aepr.Address = instrCfg.Address.Value;
            aepr.Connect();
        }

        [RelayCommand]
        private void Settings()
        {
            // The dialog edits a new InstrCfg_DVM built from the current one. instrCfg is replaced
            // and saved only when the dialog returns true, so Cancel or a closed window keeps the
            // old settings.
            var cfg = new InstrCfg_DVM(instrCfg);
            if (dlgService.ShowDialog(this, cfg) == true)
            {
                instrCfg = cfg;
                instrCfg.SaveSettings();
            }
        }

        [RelayCommand]
        private void About()
        {
            var about = new About_DVM(dlgService);
            // Before any Connect, the tests expect these to read 6301, NC, NC and 000000.
            about.SetDeviceInfo(aepr.Model, aepr.HWVersion, aepr.FWVersion, aepr.SerialNumber);
            dlgService.ShowDialog(this, about);
        }
    }
}
