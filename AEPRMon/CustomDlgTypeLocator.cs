/*
 * Finds a view model's view by rewriting its full type name and looking that name up in the view
 * model's own assembly.
 */
using System.ComponentModel;
using MvvmDialogs.DialogTypeLocators;

namespace AEPRMon;

internal class CustomDlgTypeLocator : IDialogTypeLocator
{
    public Type Locate(INotifyPropertyChanged viewModel)
    {
        Type    vmType = viewModel.GetType();
        // Every "VM" is removed, so "AEPRMon.ViewModels.MainVM" becomes "AEPRMon.Views.Main".
        string  vwName = vmType.FullName.Replace(@"VM", "").Replace(@"ViewModels", "Views");
        // Assembly.GetType returns null when the assembly has no type with that name.
        return vmType.Assembly.GetType(vwName);
    }
}
