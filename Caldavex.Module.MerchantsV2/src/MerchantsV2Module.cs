/*
 * Registers the merchants module as an MvvmCross plugin and puts MerchantsViewModel in the menu
 * with a title key and icon name; loading the plugin makes the merchants configurator available as
 * a singleton.
 */
using Caldavex.Core.Modules;
using Caldavex.Core.ViewModels.Attributes;
using Caldavex.Module.MerchantsV2.Configs;
using Caldavex.Module.MerchantsV2.ViewModels;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Plugin;
using MvvmCross.Navigation;

[assembly: MvxNavigation(typeof(MerchantsViewModel), @"^viewModel://navigate/" + MerchantsViewModel.OffersOnMapNavigationKey + @"(\?.*)?$")]
[assembly: MvxNavigation(typeof(MerchantsViewModel), @"^viewModel://navigate/" + MerchantsViewModel.PurchaseHistoryOnMapNavigationKey + @"(\?.*)?$")]

namespace Caldavex.Module.MerchantsV2
{
    [BindViewModelForMenu("MerchantsViewModel.Title", typeof(MerchantsViewModel), BindViewModelForMenuAttribute.ShowOptions.Always, false, ImageName = "ic_menu_merchants")]
    public class MerchantsV2Module : ILxModule, IMvxPlugin
    {
        public void Load()
        {
            // The configurator is built on first resolve, and MerchantsViewModel's constructor
            // fetches it with GetSingleton, so Load must run before that view model is created.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<MerchantsV2Configurator, MerchantsV2Configurator>();
        }
    }
}
