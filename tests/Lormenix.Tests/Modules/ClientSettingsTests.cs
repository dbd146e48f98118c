using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Caldavex.Core.Services.ConnectionService;
using Caldavex.Core.Settings;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Attributes;
using Caldavex.Module.ClientSettings.ViewModels;
using Caldavex.Module.ClientSettings.ViewModels.Elements;
using Caldavex.Module.ClientSettings.ViewModels.Observables;
using Caldavex.PublicApi.SDK;
using Lormenix.Tests.Core;
using MvvmCross;
using MvvmCross.Commands;
using Xunit;

namespace Lormenix.Tests.Modules
{
    [Collection(CoreMvx.Name)]
    public class ClientSettingsTests
    {
        [Fact]
        public async Task Submit_AppliesTheEditedValue_AndKeepsTheSettingsNotShownOnTheScreen()
        {
            CoreMvx.Reset();
            Mvx.IoCProvider.RegisterSingleton<IUserDialogs>(new ConsoleUserDialogs());
            Mvx.IoCProvider.RegisterSingleton<IConnectionService>(new ConnectionService(() => new HttpClientHandler()));
            var original = new ObservableClientEnvironment { AppName = "Lormenix.Tests", PrereviewScreensEnable = true };
            var endpoint = (ObservableCaldavexEndpoint)original.CaldavexEndpoint;
            (endpoint.AppUrl, endpoint.AuthorizationUrl, endpoint.ClientId) = ("http://127.0.0.1:5001", "http://127.0.0.1:5002", "old");
            ((ObservableShowOptions)original.ShowOptions).ProfileCardOldViewModel = BindViewModelForMenuAttribute.ShowOptions.Never;
            var settings = new AppSettings(null, original);
            Mvx.IoCProvider.RegisterSingleton<IAppSettings>(settings);
            var screen = new ClientSettingsViewModel(settings, null);
            await screen.Initialize();

            ((EditableCellElement)screen.Items.SelectMany(x => x).Single(x => x.Text == nameof(ICaldavexEndpoint.ClientId))).UpdateValue("new");
            await ((IMvxAsyncCommand)screen.SubmitCommand).ExecuteAsync();

            var applied = settings.Environment;
            Assert.Equal(("new", "http://127.0.0.1:5002"), (applied.CaldavexEndpoint.ClientId, applied.CaldavexEndpoint.AuthorizationUrl));
            Assert.Equal(("new", "http://127.0.0.1:5002"), (settings.Client.Settings.ClientId, ((MobileClient)settings.Client).AuthorizationServiceUrl));
            Assert.True(applied.PrereviewScreensEnable);
            Assert.Equal(BindViewModelForMenuAttribute.ShowOptions.Never, applied.ShowOptions.ProfileCardOldViewModel);
        }
    }
}
