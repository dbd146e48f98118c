using Caldavex.Module.PurchaseHistory.Configs;
using Caldavex.Module.PurchaseHistory.ViewModels;
using Caldavex.Module.PurchaseHistory.ViewModels.Interfaces;
using Caldavex.Core;
using Caldavex.Core.Modules;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Plugin;
using Caldavex.Core.Attributes;
using Caldavex.Core.ViewModels.Attributes;
using MvvmCross.Navigation;

[assembly: MvxNavigation(typeof(PurchaseHistoryViewModel), @"^viewModel://navigate/" + PurchaseHistoryViewModel.NavigationKey + @"(\?.*)?$")]

namespace Caldavex.Module.PurchaseHistory
{
    [BindViewModelForMenu("PurchaseHistoryViewModel.Title", typeof(PurchaseHistoryViewModel), ImageName = "ic_menu_purchase")]
    [Preserve(AllMembers = true)]
    public class PurchaseHistoryModule : ILxModule, IMvxPlugin
    {
        public void Load()
        {
            // The configurator is built on first resolve, then shared.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<PurchaseHistoryConfigurator, PurchaseHistoryConfigurator>();
            // Each resolve of the interface yields a new view model.
            Mvx.IoCProvider.RegisterType<IPurchaseHistoryViewModel, PurchaseHistoryViewModel>();
        }
    }
}
