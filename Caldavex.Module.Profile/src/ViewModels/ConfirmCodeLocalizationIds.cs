namespace Caldavex.Module.Profile.ViewModels
{
    /// <summary>
    /// Localization ids of one group ("Texts", "Buttons", "Placeholders") of a confirm-code screen,
    /// under its view model's name: "ProfilePhoneConfirmCodeViewModel.Texts.Header".
    /// </summary>
    public class ConfirmCodeLocalizationIds
    {
        private readonly string prefix;

        public ConfirmCodeLocalizationIds(string viewModelName, string group)
        {
            prefix = viewModelName + "." + group + ".";
        }

        public string Header => prefix + nameof(Header);

        public string Submit => prefix + nameof(Submit);

        public string ConfirmCode => prefix + nameof(ConfirmCode);
    }
}
