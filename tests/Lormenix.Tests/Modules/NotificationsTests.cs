using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Caldavex.Core;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.AccountStore;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Locators;
using Caldavex.Module.ClientSettings.ViewModels.Observables;
using Caldavex.Module.Notifications;
using Caldavex.PublicApi.SDK;
using Lormenix.Tests.Core;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using Xunit;
using NotificationDetailsViewModel = Caldavex.Module.Notifications.ViewModels.NotificationDetailsViewModel;

namespace Lormenix.Tests.Modules
{
    [Collection(CoreMvx.Name)]
    public class NotificationsTests
    {
        [Fact]
        public async Task PushRoute_OpensTheNotificationMarkedRead_DeleteRemovesItAndCloses()
        {
            CoreMvx.Reset();
            var url = FreeUrl();
            using var server = StubServer.Server.Start(url);
            var app = new App();
            var screens = new Screens();
            Mvx.IoCProvider.RegisterSingleton<IMvxViewPresenter>(screens);
            Mvx.IoCProvider.RegisterSingleton<IAccountStoreResolver>(new Accounts());
            Mvx.IoCProvider.RegisterSingleton<IReplaceViewModelAdapter>(new LxViewModelLocator());
            var navigation = new MvxNavigationService(new MvxViewModelLoader(app), Mvx.IoCProvider);
            navigation.LoadRoutes(new[] { typeof(NotificationsModule).Assembly });
            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationService>(navigation);
            app.Initialize();
            var settings = Mvx.IoCProvider.Resolve<IAppSettings>();
            settings.Client = new MobileClient(new ClientSettings(Guid.NewGuid(), PlatformType.Android)) { BaseUrl = url, AuthorizationServiceUrl = url };
            // The signed-in user is stored under the environment's app name.
            settings.Environment = new ObservableClientEnvironment { AppName = "Lormenix.Tests" };
            Assert.True((await Mvx.IoCProvider.Resolve<IUserProvider>().Login("79990000001", "Passw0rd1")).IsSuccess);
            var provider = Mvx.IoCProvider.Resolve<INotificationsProvider>();
            Func<Task<IList<NotificationViewModel>>> all = () => provider.GetActualData(new PageRequest { Count = 10 });
            var unread = (await all()).First(n => n.IsReaded != true);

            await navigation.Navigate(new PushNotificationHint(unread.Id.Value).GetNavigationScheme());
            var details = Assert.IsType<NotificationDetailsViewModel>(Assert.Single(screens.Shown));
            await details.InitializeTask;

            Assert.Equal((unread.Title, true), (details.Title, details.Notification.IsReaded == true));
            Assert.True((await all()).Single(n => n.Id == unread.Id).IsReaded);

            await ((IMvxAsyncCommand)details.DeleteCommand).ExecuteAsync();

            Assert.DoesNotContain(await all(), n => n.Id == unread.Id);
            Assert.Same(details, Assert.Single(screens.Closed));
        }

        private static string FreeUrl()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return $"http://127.0.0.1:{port}";
        }

        // The device's account store (SecureStorage on Android), kept in memory.
        private class Accounts : IAccountStoreResolver
        {
            private readonly Dictionary<string, List<Xamarin.Auth.Account>> _accounts = new Dictionary<string, List<Xamarin.Auth.Account>>();

            public Task SaveAsync(Xamarin.Auth.Account account, string serviceId) =>
                Task.Run(() => (_accounts.TryGetValue(serviceId, out var list) ? list : _accounts[serviceId] = new List<Xamarin.Auth.Account>()).Add(account));

            public Task DeleteAsync(Xamarin.Auth.Account account, string serviceId) =>
                Task.Run(() => _accounts.GetValueOrDefault(serviceId)?.Remove(account));

            public Task<List<Xamarin.Auth.Account>> FindAccountsForServiceAsync(string serviceId) =>
                Task.FromResult(_accounts.GetValueOrDefault(serviceId) ?? new List<Xamarin.Auth.Account>());
        }

        private class Screens : IMvxViewPresenter
        {
            public List<IMvxViewModel> Shown { get; } = new List<IMvxViewModel>();
            public List<IMvxViewModel> Closed { get; } = new List<IMvxViewModel>();

            public Task<bool> Show(MvxViewModelRequest request)
            {
                Shown.Add(((MvxViewModelInstanceRequest)request).ViewModelInstance);
                return Task.FromResult(true);
            }

            public Task<bool> ChangePresentation(MvxPresentationHint hint) => Task.FromResult(true);

            public Task<bool> Close(IMvxViewModel viewModel)
            {
                Closed.Add(viewModel);
                return Task.FromResult(true);
            }

            public void AddPresentationHintHandler<THint>(Func<THint, Task<bool>> action) where THint : MvxPresentationHint
            {
            }
        }
    }
}
