using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Caldavex.Core;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.AccountStore;
using Caldavex.Core.Services.ConnectionService;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings.Client;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Locators;
using Caldavex.Module.SignIn;
using Caldavex.Module.SignIn.ViewModels;
using Caldavex.Module.SignUp;
using Caldavex.PublicApi.SDK;
using Lormenix.Tests.Core;
using Microsoft.Extensions.DependencyInjection;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using Xunit;

namespace Lormenix.Tests.Modules
{
    [Collection(CoreMvx.Name)]
    public class SignInTests
    {
        [Fact]
        public async Task TwoFactorLogin_AWrongCodeIsShown_TheSentCodeSignsInAndCloses()
        {
            CoreMvx.Reset();
            var url = FreeUrl();
            using var server = StubServer.Server.Start(url);
            var app = new App();
            var screens = new Screens();
            Mvx.IoCProvider.RegisterSingleton<IMvxViewPresenter>(screens);
            Mvx.IoCProvider.RegisterSingleton<IReplaceViewModelAdapter>(new LxViewModelLocator());
            Mvx.IoCProvider.RegisterSingleton<ICaptchaService>(new NoCaptcha());
            Mvx.IoCProvider.RegisterSingleton<IAccountStoreResolver>(new Accounts());
            var navigation = new MvxNavigationService(new MvxViewModelLoader(app), Mvx.IoCProvider);
            navigation.LoadRoutes(new[] { typeof(SignInModule).Assembly });
            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationService>(navigation);
            app.Initialize();
            new SignUpModule().Load();
            new SignInModule().Load();
            // The app's request pipeline: bearer token and two-factor answers, captcha.
            var connection = new ConnectionService(() => new OAuthHttpMessageHandler(new CaptchaMessageHandler(new HttpClientHandler())));
            Mvx.IoCProvider.RegisterSingleton<IConnectionService>(connection);
            Mvx.IoCProvider.Resolve<IAppSettings>().Client =
                new MobileClient(new ClientSettings(Guid.NewGuid(), PlatformType.Android), connection.HttpClient) { BaseUrl = url, AuthorizationServiceUrl = url };
            // CoreApp reads the environment from its settings; the account store only needs one to exist.
            Mvx.IoCProvider.Resolve<IAppSettings>().Environment = new ClientEnvironment(null, null);

            await navigation.Navigate("viewModel://navigate/SignInViewModel");
            var signIn = Assert.IsType<SignInViewModel>(Assert.Single(screens.Shown));
            signIn.InputData.Value = "9990000002";
            signIn.Password = "Passw0rd2";
            await ((IMvxAsyncCommand)signIn.SubmitCommand).ExecuteAsync();
            var confirm = Assert.IsType<SignInConfirmCodeViewModel>(screens.Shown.Last());

            var dialogs = UserDialogs.Shown.Count;
            confirm.ConfirmCode = "000";
            await ((IMvxAsyncCommand)confirm.SubmitCommand).ExecuteAsync();

            Assert.Contains(UserDialogs.Shown.Skip(dialogs), d => d.Kind == "Alert" && d.Message == "Incorrect confirmation code");
            Assert.Empty(screens.Closed);

            // The last digit of the sent code submits it.
            confirm.ConfirmCode = server.Services.GetRequiredService<StubServer.State>().Sent["79990000002"];
            await Task.WhenAny(screens.FirstClose.Task, Task.Delay(TimeSpan.FromSeconds(60)));

            Assert.Same(confirm, Assert.Single(screens.Closed));
            Assert.False(Mvx.IoCProvider.Resolve<IUserProvider>().IsAnonym);
            Assert.Equal("Boris", Mvx.IoCProvider.Resolve<ICurrentUserContext>().CurrentUser.FirstName);
        }

        private static string FreeUrl()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return $"http://127.0.0.1:{port}";
        }

        // The device's account store, in memory.
        private class Accounts : IAccountStoreResolver
        {
            private readonly List<Xamarin.Auth.Account> _accounts = new List<Xamarin.Auth.Account>();

            public Task SaveAsync(Xamarin.Auth.Account account, string serviceId) => Task.Run(() => _accounts.Add(account));

            public Task DeleteAsync(Xamarin.Auth.Account account, string serviceId) => Task.Run(() => _accounts.Remove(account));

            public Task<List<Xamarin.Auth.Account>> FindAccountsForServiceAsync(string serviceId) => Task.FromResult(_accounts.ToList());
        }

        private class NoCaptcha : ICaptchaService
        {
            public Task<string> RequestRecaptcha(string siteKey) => Task.FromResult<string>(null);
        }

        private class Screens : IMvxViewPresenter
        {
            public List<IMvxViewModel> Shown { get; } = new List<IMvxViewModel>();
            public List<IMvxViewModel> Closed { get; } = new List<IMvxViewModel>();
            public TaskCompletionSource<bool> FirstClose { get; } = new TaskCompletionSource<bool>();

            public Task<bool> Show(MvxViewModelRequest request)
            {
                Shown.Add(((MvxViewModelInstanceRequest)request).ViewModelInstance);
                return Task.FromResult(true);
            }

            public Task<bool> ChangePresentation(MvxPresentationHint hint) => Task.FromResult(true);

            public Task<bool> Close(IMvxViewModel viewModel)
            {
                Closed.Add(viewModel);
                FirstClose.TrySetResult(true);
                return Task.FromResult(true);
            }

            public void AddPresentationHintHandler<THint>(Func<THint, Task<bool>> action) where THint : MvxPresentationHint
            {
            }
        }
    }
}
