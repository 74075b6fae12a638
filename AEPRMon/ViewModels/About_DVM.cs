/*
 * Backs the About dialog: Version is an observable name/value row, and About_DVM starts its list
 * with application and build rows. SetDeviceInfo appends model, hardware, firmware and serial
 * number rows, so calling it twice adds them twice. ShowNotices opens the notices dialog modally
 * through the injected dialog service and afterwards sets DialogResult to false, while Ok sets it
 * to true; with a null service ShowNotices returns without showing anything.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MvvmDialogs;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace AEPRMon.ViewModels
{
    public partial class Version : ObservableObject
    {
        [ObservableProperty]
        private string name;
        [ObservableProperty]
        private string description;
        public Version(string name, string description)
        {
            Name = name;
            Description = description;
        }
    }
    public partial class About_DVM : ObservableObject, IModalDialogViewModel
    {
        private IDialogService dlgService;
        [ObservableProperty]
        private bool? dialogResult;
        [ObservableProperty]
        private List<Version> versionList;

        public About_DVM(IDialogService ds)
        {
            dlgService = ds;

            VersionList = new List<Version>();
            VersionList.Add(new Version("Application", "0.1.0"));
            VersionList.Add(new Version("Build", " (36d50e9)"));
        }

        [RelayCommand]
        private void ShowNotices(object o)
        {
            Notices_DVM np = new Notices_DVM();
            if (dlgService == null)
                return;
            dlgService.ShowDialog(this, np);
            DialogResult = false;
        }

        [RelayCommand]
        private void Ok(object o)
        {
            DialogResult = true;
        }

        public void SetDeviceInfo(string model, string hwVer, string fwVer, string sn)
        {

            VersionList.Add(new Version("Model", model));
            VersionList.Add(new Version("HW Version", hwVer));
            VersionList.Add(new Version("FW Version", fwVer));
            VersionList.Add(new Version("Serial Number", sn));
        }

    }
}
