using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Caldavex.Core.Helpers;
using Caldavex.Core.Providers;
using Caldavex.Core.Settings.Properties;

namespace Caldavex.Core.Settings.Client
{
    // Builds the client environment from the embedded YAML file named by the client settings. Top level keys are ClientEnvironment property names; sections fill the settings classes of this assembly that implement the property's interface. A platform-specific value is either one value or a map from platform name (Android, Ios) to value.
    public class ClientEnvironmentBuilder
    {
        private IClientEnvironmentSettings _settings;
        private IPlatformEnvironmentSettings _platformSettings;

        public ClientEnvironmentBuilder SetSettings(IClientEnvironmentSettings settings)
        {
            _settings = settings;
            return this;
        }

        public ClientEnvironmentBuilder SetPlatformSettings(IPlatformEnvironmentSettings platformSettings)
        {
            _platformSettings = platformSettings;
            return this;
        }

        public ClientEnvironment Build()
        {
            var content = new EmbeddedContentProvider().GetContent(_settings.ClientCoreAssembly, _settings.Folder, _settings.Filename);
            var values = new YamlConfiguratorParser().Get<Dictionary<object, object>>(content);
            var environment = new ClientEnvironment(_settings, _platformSettings);
            Fill(environment, values);
            return environment;
        }

        private void Fill(object target, IDictionary values)
        {
            foreach (var property in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var key = values?.Keys.Cast<object>().FirstOrDefault(x => string.Equals($"{x}", property.Name, StringComparison.OrdinalIgnoreCase));
                if (key == null)
                {
                    continue;
                }

                var raw = values[key];
                if (!property.CanWrite)
                {
                    if (property.GetValue(target) is IDictionary<string, string> dictionary && raw is IDictionary map)
                    {
                        foreach (DictionaryEntry entry in map)
                        {
                            dictionary[$"{entry.Key}"] = $"{entry.Value}";
                        }
                    }

                    continue;
                }

                property.SetValue(target, Convert(property.Name, property.PropertyType, raw));
            }
        }

        private object Convert(string name, Type type, object raw)
        {
            if (raw == null)
            {
                return null;
            }

            if (type == typeof(string))
            {
                return $"{raw}";
            }

            var valueType = Nullable.GetUnderlyingType(type) ?? type;
            if (valueType.IsEnum)
            {
                return Enum.Parse(valueType, $"{raw}", true);
            }

            if (valueType.IsPrimitive || valueType == typeof(decimal))
            {
                return System.Convert.ChangeType($"{raw}", valueType, CultureInfo.InvariantCulture);
            }

            var concreteType = type.IsInterface || type.IsAbstract
                ? GetType().Assembly.GetTypes().First(x => type.IsAssignableFrom(x) && !x.IsAbstract && !x.IsInterface)
                : type;
            var instance = Activator.CreateInstance(concreteType, true);
            if (instance is LxPlatformSpecificValue platformSpecificValue)
            {
                var platformValue = raw is IDictionary byPlatform
                    ? byPlatform.Keys.Cast<object>().Where(x => string.Equals($"{x}", $"{_platformSettings.Platform}", StringComparison.OrdinalIgnoreCase))
                        .Select(x => byPlatform[x]).FirstOrDefault()
                    : raw;
                platformSpecificValue.SetPlatformValue(name, platformValue, _platformSettings.Platform, _settings.BuildConfiguration);
            }
            else
            {
                Fill(instance, raw as IDictionary);
            }

            return instance;
        }
    }
}
