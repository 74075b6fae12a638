/*
 * Tests the main view model and its dialogs without showing windows. RecordingDialogs stands in
 * for the dialog service: it keeps each view model it is asked to show and runs a test-supplied
 * action in place of the user. The tests cover the status log, the ini file that Settings saves in
 * the working directory, the About dialog's version list, and the Notices dialog opened from
 * About.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using AEPRMon.ViewModels;
using JalteMex;
using MvvmDialogs;
using MvvmDialogs.FrameworkDialogs.FolderBrowser;
using Xunit;

namespace AEPRMon.Tests;

public class MainWindowViewModelTests
{
    /// <summary>
    /// Records each dialog view model and lets the test act as the user would in the dialog.
    /// </summary>
    private class RecordingDialogs : IDialogService
    {
        public List<IModalDialogViewModel> Shown { get; } = new();
        public Action<IModalDialogViewModel> User { get; set; } = _ => { };

        /// <summary>
        /// Returns whatever DialogResult the action left, as a window closed by its view model
        /// would. The default action does nothing, so the view model's starting value comes back.
        /// </summary>
        public bool? ShowDialog(INotifyPropertyChanged ownerViewModel, IModalDialogViewModel viewModel)
        {
            Shown.Add(viewModel);
            User(viewModel);
            return viewModel.DialogResult;
        }

        public bool? ShowFolderBrowserDialog(INotifyPropertyChanged ownerViewModel, FolderBrowserDialogSettings settings) => false;
    }

    [Fact]
    public void Start_LogsToTheStatusLog_AndMissingIniIsReported()
    {
        var vm = new MainWindowViewModel(new RecordingDialogs());
        // The constructor is expected to log that the settings file is missing. The working
        // directory is not changed first, so this needs no AEPRMon.ini in the current one.
        Assert.Contains(vm.StatusLog, m => m.StartsWith("InstrCfg file ") && m.EndsWith("AEPRMon.ini not found"));

        MainWindowViewModel.LogStatusMessage("hello log");
        Assert.Contains("hello log", vm.StatusLog);
    }

    [Fact]
    public void Settings_WithNoIni_StartFromDefaults_AndOkSavesInPascals()
    {
        string start = Directory.GetCurrentDirectory();
        // A fresh temporary working directory guarantees that no AEPRMon.ini exists. Settings
        // therefore start from defaults, and the saved file lands there.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        try
        {
            var dialogs = new RecordingDialogs
            {
                User = d =>
                {
                    var cfg = (InstrCfg_DVM)d;
                    Assert.Equal("aepr", cfg.BaseName);
                    // Setting Text rather than Value sends the entry through the parameter's
                    // parsing and validation before OK.
                    cfg.Address.Text = "12";
                    cfg.OkCommand.Execute(null);
                }
            };
            new MainWindowViewModel(dialogs).SettingsCommand.Execute(null);

            var ini = new SAIConfigIni(Path.GetFileName(Environment.CurrentDirectory + "\\" + "AEPRMon.ini"), true);
            Assert.Equal(12, ini.Read(0, "Program", "Address"));
            Assert.Equal(E_COMPort.AutoDetect, ini.Read(E_COMPort.COM1, "Program", "Port"));
            // The default PDrainTh is expected in the file as 400000 pascals.
            Assert.Equal(400000.0, ini.Read(0.0, "Program", "PDrainTh"));
        }
        finally
        {
            // The working directory is process-wide, so it is restored even when an assertion
            // fails.
            Directory.SetCurrentDirectory(start);
        }
    }

    [Fact]
    public void About_ShowsVersionsAndDeviceInfo_AndClosesOnOk()
    {
        var dialogs = new RecordingDialogs { User = d => ((About_DVM)d).OkCommand.Execute(null) };
        var vm = new MainWindowViewModel(dialogs);

        vm.AboutCommand.Execute(null);

        // Assert.Single also checks that About opened exactly one dialog.
        var about = Assert.IsType<About_DVM>(Assert.Single(dialogs.Shown));
        Assert.Equal(new[] { "Application", "Build", "Model", "HW Version", "FW Version", "Serial Number" },
            about.VersionList.Select(v => v.Name));
        // Skip(2) passes over the Application and Build rows. The other four rows are the device
        // info of a link that never connected.
        Assert.Equal(new[] { "6301", "NC", "NC", "000000" }, about.VersionList.Skip(2).Select(v => v.Description));
        // OK is expected to set DialogResult to true, which RecordingDialogs hands back.
        Assert.True(about.DialogResult);
    }

    [Fact]
    public void Notices_OpensFromAbout_ThenAboutClosesWithFalse()
    {
        var dialogs = new RecordingDialogs();
        var about = new About_DVM(dialogs);
        // Only the Notices dialog gets answered. About itself is built directly here, never shown.
        dialogs.User = d => { if (d is Notices_DVM n) n.OkCommand.Execute(null); };

        about.ShowNoticesCommand.Execute(null);

        Assert.True(Assert.IsType<Notices_DVM>(Assert.Single(dialogs.Shown)).DialogResult);
        // Opening Notices is expected to leave About's DialogResult false.
        Assert.False(about.DialogResult);
    }
}
