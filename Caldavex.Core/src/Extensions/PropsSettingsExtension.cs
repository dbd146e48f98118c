/*
 * Reads a typed value from Props, falling back to defaultValue when Props is null or lacks the
 * key; values that are present go through Convert.ChangeType and throw if they cannot be
 * converted.
 */
using System;
using Caldavex.Core.Settings.Interfaces;

namespace Caldavex.Core.Extensions
{
    public static class PropsSettingsExtension
    {
        public static T GetPropValue<T>(this IPropsSettings settings, string key, T defaultValue = default)
        {
            var props = settings.Props;
            return props != null && props.ContainsKey(key)
                ? (T) Convert.ChangeType(props[key], typeof(T))
                : defaultValue;
        }
    }
}
