// Stand-in for the MvvmDialogs package, which is not served here: the types that AEPRMon uses,
// written from its callers only.
using System;
using System.ComponentModel;

namespace MvvmDialogs
{
    /// <summary>
    /// A dialog's view model; setting DialogResult closes its window with that result.
    /// </summary>
    public interface IModalDialogViewModel : INotifyPropertyChanged
    {
        bool? DialogResult { get; }
    }

    public interface IDialogService
    {
        bool? ShowDialog(INotifyPropertyChanged ownerViewModel, IModalDialogViewModel viewModel);

        bool? ShowFolderBrowserDialog(INotifyPropertyChanged ownerViewModel, FrameworkDialogs.FolderBrowser.FolderBrowserDialogSettings settings);
    }
}

namespace MvvmDialogs.DialogTypeLocators
{
    /// <summary>
    /// Finds the window type that shows a view model.
    /// </summary>
    public interface IDialogTypeLocator
    {
        Type Locate(INotifyPropertyChanged viewModel);
    }
}

namespace MvvmDialogs.FrameworkDialogs.FolderBrowser
{
    public class FolderBrowserDialogSettings
    {
        public string Description { get; set; } = "";
        public bool ShowNewFolderButton { get; set; } = true;
        public string SelectedPath { get; set; } = "";
    }
}
