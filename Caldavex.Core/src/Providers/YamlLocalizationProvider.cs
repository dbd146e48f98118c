/*
 * Serves translated strings from YAML files in the "Locales" folder of the host assemblies through
 * the I18N library, for both the app's own lookup interface and MvvmCross text lookups. Initialize
 * must run first: it loads the resources, picks a language and sets the fallback locale, the
 * accept-language header and CurrentCultureInfo. Keyed lookups join namespace, type and name into
 * one dotted key before translating.
 */
using Caldavex.Core.LocalStorage;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.ConnectionService;
using Caldavex.Core.Settings;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Localization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Yaml.Localization;
using Xamarin.Yaml.Localization.Configs;

namespace Caldavex.Core.Providers
{
	public class YamlLocalizationProvider : ILocalizationProvider, IMvxTextProvider
	{
		private ILogger _logger;
		private ILocalStorage _localStorage;

		/// <summary>
		/// The logger and local storage are resolved from the IoC container on first access.
		/// </summary>
		protected ILogger Logger => _logger ?? (_logger = Mvx.IoCProvider.Resolve<ILoggerFactory>().CreateLogger(GetType().Name));
		protected ILocalStorage LocalStorage => _localStorage ?? (_localStorage = Mvx.IoCProvider.Resolve<ILocalStorage>());

		private static II18N TextProvider => I18N.Instance;

		public CultureInfo CurrentCultureInfo { get; private set; }



		public void Initialize(IList<Assembly> hostAssemblies)
		{
			I18N.Initialize(new AssemblyContentConfig(hostAssemblies)
			{
				ResourceFolder = "Locales"
			});

			var lang = SetLanguage();
			if (lang == null)
			{
				// With no language chosen, the invariant culture is used.
				CurrentCultureInfo = CultureInfo.InvariantCulture;
				return;
			}
			TextProvider.FallbackLocale = lang;
			// The language is also sent as the accept-language header on API requests, if a
			// connection service is registered.
			Mvx.IoCProvider.Resolve<IConnectionService>()?.AddHeader(
				 "accept-language", new[] { lang }, false);

			CurrentCultureInfo = new CultureInfo(TextProvider.FallbackLocale, false);
		}

		protected virtual string SetLanguage()
		{
			// If localization is not enabled (false or null), the stored and device languages are
			// skipped and the configured default is returned.
			var enabledCurrentLanguage = AppSettings.Current.Environment?.Localization?.Enable;
			if (enabledCurrentLanguage is true)
			{
				var languageCode = LocalStorage.GetValueOrDefault("CultureInfo", string.Empty);
				//Default value from LocalStorage
				if (!string.IsNullOrEmpty(languageCode))
				{
					return languageCode;
				}

				//Current culture from device
				var availableLanguages = new List<string>(TextProvider.GetAvailableLocales()
					.Select(locale => locale.Key));

				// The device culture's parent must be an available locale. For example, with
				// culture "de-AT" the parent is "de", and if "de" exists it is stored under
				// "CultureInfo" so later starts reuse it.
				if (availableLanguages.Contains(CultureInfo.CurrentCulture.Parent.ToString()))
				{
					LocalStorage.AddOrUpdateValue("CultureInfo",
						CultureInfo.CurrentCulture.Parent.ToString());
					return CultureInfo.CurrentCulture.Parent.ToString();
				}
			}
			//Default value from configuration
			return AppSettings.Current.Environment?.Localization?.DefaultLanguage;
		}

		public string GetString(string key, params object[] args)
		{
			return TextProvider.Translate(key, args);
		}
		public string GetString(string key)
		{
			// The single-key overload passes a null format argument, so no formatting values are
			// supplied.
			return TextProvider.Translate(key, (string)null);
		}

		public async Task ChangeCulture(CultureInfo cultureInfo)
		{
			// The locale is changed by culture name, with the parent name used only when Name is
			// null. CurrentCultureInfo is updated only after the change completes.
			await TextProvider.ChangeLocale(cultureInfo.Name ?? cultureInfo.Parent.Name);
			CurrentCultureInfo = cultureInfo;
		}

		public IEnumerable<CultureInfo> GetAvailableCultures() => TextProvider.GetAvailableCultures();


		public string GetText(string namespaceKey, string typeKey, string name)
		{
			var resolvedKey = FindResolvedKey(namespaceKey, typeKey, name);
			return TextProvider.Translate(resolvedKey, (string)null);
		}

		public string GetText(string namespaceKey, string typeKey, string name, params object[] formatArgs)
		{
			var resolvedKey = FindResolvedKey(namespaceKey, typeKey, name);
			return TextProvider.Translate(resolvedKey, formatArgs);
		}

		public bool TryGetText(out string textValue, string namespaceKey, string typeKey, string name)
		{
			textValue = GetText(namespaceKey, typeKey, name);
			// A null translation counts as not found.
			return textValue != null;
		}

		public bool TryGetText(out string textValue, string namespaceKey, string typeKey, string name,
			params object[] formatArgs)
		{
			if (!TryGetText(out textValue, namespaceKey, typeKey, name))
				return false;

			// An empty translation counts as found and is returned without applying string.Format.
			if (string.IsNullOrEmpty(textValue))
				return true;

			// The translated text is used as a composite format string, so placeholders such as
			// {0} are filled from formatArgs.
			textValue = string.Format(textValue, formatArgs);
			return true;
		}

		internal static string FindResolvedKey(string namespaceKey, string typeKey, string name)
		{
			// Empty parts are skipped. For example, ("App", "Login", "Title") gives
			// "App.Login.Title", ("App", "", "Title") gives "App.Title", and an empty namespace
			// and type give just "Title".
			var resolvedKey = name;
			if (!string.IsNullOrEmpty(typeKey))
				resolvedKey = typeKey + "." + resolvedKey;
			if (!string.IsNullOrEmpty(namespaceKey))
				resolvedKey = namespaceKey + "." + resolvedKey;
			return resolvedKey;
		}
	}
}
