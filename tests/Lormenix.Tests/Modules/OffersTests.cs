using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Caldavex.Core;
using Caldavex.Core.Modules;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Locators;
using Caldavex.Module.MerchantsV2;
using Caldavex.Module.MerchantsV2.ViewModels;
using Caldavex.Module.Offers;
using Caldavex.Module.Offers.ViewModels;
using Caldavex.Module.Offers.ViewModels.Elements;
using Caldavex.Module.Offers.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using Lormenix.Tests.Core;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Navigation.EventArguments;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using Xunit;

namespace Lormenix.Tests.Modules
{
    [Collection(CoreMvx.Name)]
    public class OffersTests
    {
        [Fact]
        public async Task ShowOffersOnMap_WithMerchantsV2Loaded_OpensTheV2StoresMap()
        {
            CoreMvx.Reset();
            var loader = new RequestsLoader();
            var navigation = new MvxNavigationService(loader, Mvx.IoCProvider);
            navigation.LoadRoutes(new[] { typeof(OffersModule).Assembly, typeof(MerchantsV2Module).Assembly });
            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationService>(navigation);
            var modules = new LxModuleManager(new LxLoaderModuleRegistry());
            modules.EnsurePluginLoaded<MerchantsV2Module>();
            Mvx.IoCProvider.RegisterSingleton<ILxModuleManager>(modules);

            await ((IMvxAsyncCommand)new OffersWithStores().ShowOffersOnMapCommand).ExecuteAsync();

            Assert.Equal(typeof(MerchantsViewModel), Assert.Single(loader.Requests).ViewModelType);
        }

        [Fact]
        public async Task OfferTap_OpensOfferDetailsThroughItsRoute()
        {
            CoreMvx.Reset();
            var app = new App();
            Mvx.IoCProvider.RegisterSingleton<IReplaceViewModelAdapter>(new LxViewModelLocator());
            var presenter = new ShownViewModels();
            Mvx.IoCProvider.RegisterSingleton<IMvxViewPresenter>(presenter);
            var navigation = new MvxNavigationService(new MvxViewModelLoader(app), Mvx.IoCProvider);
            navigation.LoadRoutes(new[] { typeof(OffersModule).Assembly });
            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationService>(navigation);
            app.Initialize();
            Mvx.IoCProvider.Resolve<IAppSettings>().Client = new MobileClient(new ClientSettings(Guid.NewGuid(), PlatformType.Android),
                new HttpClient(new JsonHandler("{\"result\":{\"state\":\"Success\"},\"data\":[]}"))) { BaseUrl = "http://caldavex.test" };
            var offer = new OfferModel { Id = 5, Title = "Two for one", Brands = new List<BrandShortModel>() };

            await ((IMvxAsyncCommand<IOfferCellElement>)new OffersViewModel(null, null, null, null, null, null).ItemClickCommand)
                .ExecuteAsync(new OfferCellElement(offer));

            Assert.Equal("Two for one", Assert.IsType<OfferDetailsViewModel>(Assert.Single(presenter.Shown)).TitleLabel);
        }

        private class OffersWithStores : OffersViewModel
        {
            public OffersWithStores() : base(null, null, null, null, null, null)
            {
            }

            public override bool HasMerchants => true;
        }

        private class RequestsLoader : IMvxViewModelLoader
        {
            public List<MvxViewModelRequest> Requests { get; } = new List<MvxViewModelRequest>();

            public IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null)
            {
                Requests.Add(request);
                return null;
            }

            public IMvxViewModel LoadViewModel<TParameter>(MvxViewModelRequest request, TParameter param, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null) =>
                LoadViewModel(request, savedState, navigationArgs);

            public IMvxViewModel ReloadViewModel(IMvxViewModel viewModel, MvxViewModelRequest request, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null) => viewModel;
        }

        private class ShownViewModels : IMvxViewPresenter
        {
            public List<IMvxViewModel> Shown { get; } = new List<IMvxViewModel>();

            public Task<bool> Show(MvxViewModelRequest request)
            {
                Shown.Add(((MvxViewModelInstanceRequest)request).ViewModelInstance);
                return Task.FromResult(true);
            }

            public Task<bool> ChangePresentation(MvxPresentationHint hint) => Task.FromResult(true);

            public Task<bool> Close(IMvxViewModel viewModel) => Task.FromResult(true);

            public void AddPresentationHintHandler<THint>(Func<THint, Task<bool>> action) where THint : MvxPresentationHint
            {
            }
        }
    }
}
