using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Providers.Interfaces;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Plugin.Messenger;
using Xunit;

namespace Lormenix.Tests.Core
{
    // Tests of the Caldavex.Core part share MvvmCross's static container, so they run one at a time.
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class CoreMvx
    {
        public const string Name = "Caldavex.Core with the Mvx container";

        // A fresh container with what the app takes from the platform: logging, messenger, texts (key = text).
        public static void Reset()
        {
            MvxSingleton.ClearAllSingletons();
            MvxIoCProvider.Initialize();
            Mvx.IoCProvider.RegisterSingleton<ILoggerFactory>(NullLoggerFactory.Instance);
            Mvx.IoCProvider.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
            Mvx.IoCProvider.RegisterSingleton<ILocalizationProvider>(new KeyTexts());
        }

        private class KeyTexts : ILocalizationProvider
        {
            public CultureInfo CurrentCultureInfo => CultureInfo.InvariantCulture;
            public void Initialize(IList<Assembly> hostAssemblies) { }
            public string GetString(string key, params object[] args) => key;
            public string GetString(string key) => key;
            public Task ChangeCulture(CultureInfo cultureInfo) => Task.CompletedTask;
            public IEnumerable<CultureInfo> GetAvailableCultures() => new[] { CurrentCultureInfo };
            public string GetText(string namespaceKey, string typeKey, string name) => name;
            public string GetText(string namespaceKey, string typeKey, string name, params object[] formatArgs) => name;
            public bool TryGetText(out string textValue, string namespaceKey, string typeKey, string name) => (textValue = name) != null;
            public bool TryGetText(out string textValue, string namespaceKey, string typeKey, string name, params object[] formatArgs) => (textValue = name) != null;
        }
    }

    // Answers every request with the given JSON and keeps the paths asked for.
    public class JsonHandler : HttpMessageHandler
    {
        private readonly string _json;

        public JsonHandler(string json) => _json = json;

        public List<string> Paths { get; } = new List<string>();

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Paths.Add(request.RequestUri.PathAndQuery);
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(_json, Encoding.UTF8, "application/json") });
        }
    }
}
