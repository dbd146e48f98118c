namespace Caldavex.Core.Extensions
{
    public static class LocalizeExtension
    {
        // The localized text of this key.
        public static string GetText(this string key) => Localize.GetText(key);
    }
}
