// Stand-in for Xamarin.Yaml.Localization (not served here): reads the hosts' embedded <Folder>/<locale>.yaml resources (nested keys joined by '.') with YamlDotNet.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Yaml.Localization.Configs;
using YamlDotNet.Serialization;

namespace Xamarin.Yaml.Localization.Configs
{
	public class AssemblyContentConfig
	{
		public AssemblyContentConfig(IList<Assembly> hostAssemblies) { HostAssemblies = hostAssemblies; }
		public IList<Assembly> HostAssemblies { get; }
		public string ResourceFolder { get; set; } = "Locales";
	}
}

namespace Xamarin.Yaml.Localization
{
	public interface ILocale
	{
		string Key { get; }
		string DisplayName { get; }
	}

	public interface II18N
	{
		string FallbackLocale { get; set; }
		IList<ILocale> GetAvailableLocales();
		IEnumerable<CultureInfo> GetAvailableCultures();
		string Translate(string key, params object[] args);
		Task ChangeLocale(string locale);
	}

	public static class I18N
	{
		static readonly Translator instance = new Translator();
		public static II18N Instance => instance;
		public static void Initialize(AssemblyContentConfig config) => instance.Load(config);
	}

	class Locale : ILocale
	{
		public string Key { get; set; }
		public string DisplayName => new CultureInfo(Key).NativeName;
	}

	class Translator : II18N
	{
		// locale key -> text key -> text; the later assemblies' texts override the earlier ones'.
		Dictionary<string, Dictionary<string, string>> locales = new Dictionary<string, Dictionary<string, string>>();
		string current;

		public string FallbackLocale { get; set; }

		public void Load(AssemblyContentConfig config)
		{
			var loaded = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
			var folder = "." + config.ResourceFolder + ".";
			foreach (var assembly in config.HostAssemblies)
				foreach (var name in assembly.GetManifestResourceNames().Where(n => n.Contains(folder) && (n.EndsWith(".yaml") || n.EndsWith(".yml"))))
				{
					var key = Path.GetFileNameWithoutExtension(name.Substring(name.LastIndexOf(folder) + folder.Length));
					if (!loaded.TryGetValue(key, out var texts)) loaded[key] = texts = new Dictionary<string, string>();
					using (var reader = new StreamReader(assembly.GetManifestResourceStream(name)))
						Flatten(new DeserializerBuilder().Build().Deserialize<object>(reader), null, texts);
				}
			locales = loaded;
		}

		static void Flatten(object node, string prefix, Dictionary<string, string> texts)
		{
			if (node is IDictionary map)
				foreach (DictionaryEntry entry in map)
					Flatten(entry.Value, prefix == null ? entry.Key.ToString() : prefix + "." + entry.Key, texts);
			else if (prefix != null)
				texts[prefix] = node?.ToString();
		}

		public IList<ILocale> GetAvailableLocales() => locales.Keys.Select(k => (ILocale)new Locale { Key = k }).ToList();

		public IEnumerable<CultureInfo> GetAvailableCultures() => locales.Keys.Select(k => new CultureInfo(k)).ToList();

		// Looks in the current locale, then the fallback one; a key found in neither comes back as is.
		public string Translate(string key, params object[] args)
		{
			string text = null;
			if (!(locales.TryGetValue(current ?? FallbackLocale ?? "", out var texts) && texts.TryGetValue(key, out text)))
				text = FallbackLocale != null && locales.TryGetValue(FallbackLocale, out texts) && texts.TryGetValue(key, out var fallback) ? fallback : key;
			return text != null && args != null && args.Any(a => a != null) ? string.Format(text, args) : text;
		}

		public Task ChangeLocale(string locale)
		{
			current = locale;
			return Task.CompletedTask;
		}
	}
}
