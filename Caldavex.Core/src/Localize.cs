/*
 * Static shortcut for looking up localized strings by key; the ILocalizationProvider is resolved
 * from the IoC container on first use and cached, so it must be registered before the first
 * lookup.
 */
using Caldavex.Core.Providers.Interfaces;

using MvvmCross;

namespace Caldavex.Core
{
    public static class Localize
    {
        private static ILocalizationProvider provider;

        public static ILocalizationProvider Provider =>
            provider ?? (provider = Mvx.IoCProvider.Resolve<ILocalizationProvider>());

        public static string GetText(string key)
        {
            return Provider.GetString(key);
        }

        public static string GetText(string key, params object[] args)
        {
            return Provider.GetString(key, args);
        }
    }
}
