/*
 * Builds the app's service container when the application object is created. It holds one dialog
 * service that finds dialog windows through CustomDlgTypeLocator, and one shared
 * MainWindowViewModel.
 */
using System.Windows;
using CommunityToolkit.Mvvm.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using MvvmDialogs;

namespace AEPRMon
{
    public partial class App : Application
    {
        /// <summary>
        /// Configures Ioc.Default before the main window's binding reads ViewModelLocator.MainWindow.
        /// </summary>
        public App()
        {
            // Registered by type, MainWindowViewModel is created on first request and receives the
            // registered IDialogService through its constructor.
            Ioc.Default.ConfigureServices(new ServiceCollection()
                .AddSingleton<IDialogService>(new DialogService(new CustomDlgTypeLocator()))
                .AddSingleton<MainWindowViewModel>()
                .BuildServiceProvider());
        }
    }
}
