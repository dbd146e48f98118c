/*
 * Registers the offers feature with the app. Assembly-level routes tie navigation URIs to the
 * facades and view models that open them. The class attributes add three entries to the side menu.
 * Load fills the MvvmCross IoC container so these view models can be resolved through their
 * interfaces. Each route pattern accepts either the bare URI or the URI followed by any query
 * string.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.Modules;
using Caldavex.Core.ViewModels.Attributes;
using Caldavex.Module.Offers.Configs;
using Caldavex.Module.Offers.ViewModels;
using Caldavex.Module.Offers.ViewModels.Goods;
using Caldavex.Module.Offers.ViewModels.Goods.Interfaces;
using Caldavex.Module.Offers.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Plugin;
using Caldavex.Module.Offers.Facades;
using MvvmCross.Navigation;

[assembly: MvxNavigation(typeof(OffersNavigationFacade), @"^viewModel://navigate/OffersViewModel(\?.*)?$")]
[assembly: MvxNavigation(typeof(GoodsNavigationFacade), @"^viewModel://navigate/GoodsViewmodel(\?.*)?$")]
[assembly: MvxNavigation(typeof(OfferDetailsViewModel), @"^viewModel://navigate/OfferDetailsViewModel(\?.*)?$")]
[assembly: MvxNavigation(typeof(PersonalOfferDetailsViewModel), @"^viewModel://navigate/PersonalOfferDetailsViewModel(\?.*)?$")]

namespace Caldavex.Module.Offers
{
    /// <summary>
    /// Each menu URI has to match one of the route patterns above. The personal offers entry reuses
    /// the OffersViewModel route and differs only by its type=personal query. It is shown to
    /// authorized users, while the plain offers entry is shown to unauthorized ones.
    /// </summary>
    [BindViewModelForMenu("OffersViewModel.Title", "viewModel://navigate/OffersViewModel", BindViewModelForMenuAttribute.ShowOptions.Unauthorized, ImageName = "ic_menu_offers")]
    [BindViewModelForMenu("PersonalOffersViewModel.Title", "viewModel://navigate/OffersViewModel?type=personal", BindViewModelForMenuAttribute.ShowOptions.Authorized, orderBy: "PersonalOffersViewModel", ImageName = "ic_menu_presonal_offers")]
    [BindViewModelForMenu("PersonalGoods.Title", "viewModel://navigate/GoodsViewmodel", BindViewModelForMenuAttribute.ShowOptions.Authorized,   orderBy: "PersonalGoodsViewModel", ImageName = "ic_menu_goods_offers")]
    [Preserve(AllMembers = true)]

    public class OffersModule : ILxModule, IMvxPlugin
    {
        public void Load()
        {
            // The configurator is built on first resolve and then shared, so every view model that
            // reads it sees the same configuration.
            MvxIoCContainerExtensions.LazyConstructAndRegisterSingleton<OffersConfigurator, OffersConfigurator>(Mvx.IoCProvider);

            // RegisterType gives a new instance on every resolve, so each screen gets its own view
            // model state.
            Mvx.IoCProvider.RegisterType<IOfferDetailsViewModel, OfferDetailsViewModel>();
            Mvx.IoCProvider.RegisterType<IOffersPageViewModel, OffersPageViewModel>();
            Mvx.IoCProvider.RegisterType<IOffersViewModel, OffersViewModel>();
            Mvx.IoCProvider.RegisterType<IActiveOffersViewModel, ActiveOffersViewModel>();
            Mvx.IoCProvider.RegisterType<ISoonOffersViewModel, SoonOffersViewModel>();
            Mvx.IoCProvider.RegisterType<IPersonalOfferDetailsViewModel, PersonalOfferDetailsViewModel>();
            Mvx.IoCProvider.RegisterType<IAcceptPersonalOffersViewModel, AcceptPersonalOffersViewModel>();
            Mvx.IoCProvider.RegisterType<IChooseProductsViewModel, ChooseProductsViewModel>();
            Mvx.IoCProvider.RegisterType<ISelectedProductsViewModel, SelectedProductsViewModel>();
            Mvx.IoCProvider.RegisterType<IFinishProductsViewModel, FinishProductsViewModel>();
        }
    }
}
