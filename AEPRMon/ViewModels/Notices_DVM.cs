/*
 * Modal notices dialog view model: DialogResult starts false, and the Ok command sets it to true,
 * which closes the dialog as accepted.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MvvmDialogs;

namespace AEPRMon.ViewModels
{
    public partial class Notices_DVM : ObservableObject, IModalDialogViewModel
    {
        [ObservableProperty] private bool? dialogResult;

        public Notices_DVM()
        {
            DialogResult = false;
        }

        [RelayCommand]
        void Ok(object o)
        {
            DialogResult = true;
        }
    }
}
