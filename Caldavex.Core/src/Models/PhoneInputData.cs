using System.Text.RegularExpressions;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Models
{
    // A phone number being typed in the format of one country: Value holds the digits after the country code, ToString gives the number sent to the server (code and digits), Text the number as shown with the leading "+".
    public class PhoneInputData : SimpleInputData
    {
        public string BeginPrefix { get; set; } = "+";

        public string Prefix { get; set; }

        public string Regexp { get; set; }

        public string Locale { get; set; }

        public string Text => $"{BeginPrefix}{this}";

        public override bool IsValidInputData =>
            !string.IsNullOrEmpty(Value) && (string.IsNullOrEmpty(Regexp) || Regex.IsMatch(ToString(), Regexp));

        // The Russian format used until the server's list of formats arrives.
        public static PhoneInputData BaseSetup() => new PhoneInputData
        {
            Prefix = "7",
            Regexp = @"^7\d{10}$",
            Mask = "(###) ###-##-##",
            Locale = "ru"
        };

        public static PhoneInputData FromPhoneSettingsViewModel(PhoneSettingsViewModel settings) => new PhoneInputData
        {
            Prefix = settings.Prefix,
            Regexp = settings.Regexp,
            Mask = settings.Mask,
            Locale = settings.Locale
        };

        public static PhoneInputData FromPhoneSettingsViewModel(PhoneInputData settings) => new PhoneInputData
        {
            Prefix = settings.Prefix,
            Regexp = settings.Regexp,
            Mask = settings.Mask,
            Locale = settings.Locale
        };

        public override string ToString() => $"{Prefix}{Value}";
    }
}
