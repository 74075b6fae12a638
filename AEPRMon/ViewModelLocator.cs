/*
 * Gives bindings the main window view model, fetched from the CommunityToolkit default service
 * container on each access.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using MvvmDialogs;
using MvvmDialogs.FrameworkDialogs;

namespace AEPRMon
{
    public class ViewModelLocator
    {
        public MainWindowViewModel MainWindow => Ioc.Default.GetRequiredService<MainWindowViewModel>();
    }
}
