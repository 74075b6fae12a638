// Stand-in for the MvvmDialogs package's DialogService, which is not served here: shows WPF
// windows for view models, written from AEPRMon's callers only.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Microsoft.Win32;
using MvvmDialogs.DialogTypeLocators;
using MvvmDialogs.FrameworkDialogs.FolderBrowser;

namespace MvvmDialogs
{
    public class DialogService : IDialogService
    {
        private readonly IDialogTypeLocator dialogTypeLocator;

        public DialogService(IDialogTypeLocator dialogTypeLocator)
        {
            this.dialogTypeLocator = dialogTypeLocator;
        }

        /// <summary>
        /// Shows the located window modally, owned by the window of ownerViewModel, and closes it
        /// when the view model sets DialogResult.
        /// </summary>
        public bool? ShowDialog(INotifyPropertyChanged ownerViewModel, IModalDialogViewModel viewModel)
        {
            var window = (Window)Activator.CreateInstance(dialogTypeLocator.Locate(viewModel));
            window.DataContext = viewModel;
            window.Owner = FindOwner(ownerViewModel);

            void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName == nameof(IModalDialogViewModel.DialogResult) && window.IsVisible)
                    window.DialogResult = viewModel.DialogResult;
            }

            viewModel.PropertyChanged += OnPropertyChanged;
            try
            {
                return window.ShowDialog();
            }
            finally
            {
                viewModel.PropertyChanged -= OnPropertyChanged;
            }
        }

        /// <summary>
        /// WPF's folder dialog; a chosen folder is written back to settings.SelectedPath.
        /// </summary>
        public bool? ShowFolderBrowserDialog(INotifyPropertyChanged ownerViewModel, FolderBrowserDialogSettings settings)
        {
            var dialog = new OpenFolderDialog
            {
                Title = settings.Description,
                InitialDirectory = settings.SelectedPath,
            };
            bool? result = dialog.ShowDialog(FindOwner(ownerViewModel));
            if (result == true)
                settings.SelectedPath = dialog.FolderName;
            return result;
        }

        private static Window FindOwner(INotifyPropertyChanged ownerViewModel) =>
            Application.Current.Windows.OfType<Window>().FirstOrDefault(w => w.DataContext == ownerViewModel);
    }
}
