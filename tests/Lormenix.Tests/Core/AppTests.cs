using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Caldavex.Core;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Filters;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Xunit;

namespace Lormenix.Tests.Core
{
    [Collection(CoreMvx.Name)]
    public class AppTests
    {
        [Fact]
        public async Task Initialize_RegistersProvidersThatCallTheApiThroughTheirGatewayServices()
        {
            CoreMvx.Reset();
            var app = new App();
            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(new MvxViewModelLoader(app), Mvx.IoCProvider));

            app.Initialize();
            var handler = new JsonHandler("{\"result\":{\"state\":\"Success\"},\"data\":[{\"id\":7,\"title\":\"Shop\"}]}");
            Mvx.IoCProvider.Resolve<IAppSettings>().Client =
                new MobileClient(new ClientSettings(Guid.NewGuid(), PlatformType.Android), new HttpClient(handler)) { BaseUrl = "http://caldavex.test" };
            var merchants = await Mvx.IoCProvider.Resolve<IMerchantsProvider>().GetActualData();

            Assert.Equal(7, Assert.Single(merchants).Id);
            Assert.StartsWith("/v1.2/Merchants/GetMerchants", Assert.Single(handler.Paths));
            Assert.Equal(new[] { typeof(AuthServiceFilter), typeof(ApiMethodServiceFilter) },
                Mvx.IoCProvider.Resolve<IServiceDecorator>().Filters.Select(x => x.GetType()));
            Assert.IsType<BelsazoMvxAppStart>(Mvx.IoCProvider.Resolve<IMvxAppStart>());
        }
    }
}
