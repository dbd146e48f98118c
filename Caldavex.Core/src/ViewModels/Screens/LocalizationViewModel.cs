/*
 * Language-picker screen. Prepare builds the locale list from the I18N instance, picks the item
 * whose key contains the configured default language, applies that language and marks the item
 * selected. Tapping an item applies its language first and then selects it. Confirming publishes a
 * LocaleChangedMessage and switches presentation to the main screen. Selection lives both in
 * SelectedItem and in each item's Selected flag, and the setter keeps the two in step.
 */
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.Messages;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.ConnectionService;
using Caldavex.Core.Settings;
using Caldavex.Core.ViewModels.Base;
using Xamarin.Yaml.Localization;

namespace Caldavex.Core.ViewModels.Screens
{
    public class LocalizationViewModel : BaseViewModel
    {
        #region ---------- Fields ----------

        /// <summary>
        /// Storage key that SetLanguage sets to false each time a language is applied.
        /// </summary>
        public const string KEY = "FirstLaunch";

        private MvxAsyncCommand _confirmCommand;
        private MvxAsyncCommand<LangItemVm> _selectionChangedCommand;
        /// <summary>
        /// Starts as a blank item, so the first SelectedItem assignment has a previous item to
        /// clear.
        /// </summary>
        private LangItemVm _selectedItem = new LangItemVm();
        private List<LangItemVm> _items;

        #endregion ---------- Fields ----------

        #region ---------- Commands ----------

        public IMvxAsyncCommand ConfirmCommand
        {
            get
            {
                // Created on first access and reused afterwards.
                return this._confirmCommand ??
                       (this._confirmCommand = new MvxAsyncCommand(this.OnLangConfirmed));
            }
        }

        public IMvxAsyncCommand<LangItemVm> SelectionChangedCommand
        {
            get
            {
                return this._selectionChangedCommand ??
                       (this._selectionChangedCommand = new MvxAsyncCommand<LangItemVm>(this.OnLangSelected));
            }
        }

        #endregion ---------- Commands ----------

        #region ---------- Properties ----------

        public LangItemVm SelectedItem
        {
            get => this._selectedItem;
            // The value must not be null, since its Selected flag is set right after assignment.
            set
            {
                if (this._selectedItem != null)
                {
                    this._selectedItem.Selected = false;
                }

                this._selectedItem = value;
                this._selectedItem.Selected = true;
                // Notifies every property, not just SelectedItem, so bound texts such as HintText
                // and ContinueText are read again after a language switch.
                this.RaiseAllPropertiesChanged();
            }
        }

        public string HintText => this["ViewModels.LocalizationViewModel.Texts.Placeholder"];

        public string ContinueText => this["ViewModels.LocalizationViewModel.Buttons.Continue"];

        public List<LangItemVm> Items
        {
            get => this._items;
            set => this.SetProperty(ref this._items, value);
        }

        protected ILocalizationProvider LocalizationProvider { get; set; }

        #endregion ---------- Properties ----------

        #region ---------- Constructor ----------
        public LocalizationViewModel(ILocalizationProvider localizationProvider)
        {
            this.LocalizationProvider = localizationProvider;
        }

        #endregion ---------- Constructor ----------

        #region ---------- Navigation ----------

        private async Task OnLangConfirmed()
        {
            ShowLoading();

            // Subscribers are told about the new locale before the presentation change starts.
            Mvx.IoCProvider.Resolve<IMvxMessenger>()
                .Publish<LocaleChangedMessage>(new LocaleChangedMessage(this));

            // Loading stays visible until the presentation change returns.
            await Task.Run(() => NavigationService
                .ChangePresentation(new ToMainPresentationHint()));

            HideLoading();
        }

        private async Task OnLangSelected(LangItemVm item)
        {
            ShowLoading();

            // The language is fully applied before the item is marked selected, so the refresh
            // raised by SelectedItem already sees the new culture.
            await Task.Run(() => SetLanguage(item));

            this.SelectedItem = item;

            HideLoading();
        }
        #endregion ---------- Navigation ----------

        #region ---------- Methods ----------

        protected async Task SetLanguage(LangItemVm item)
        {
            // An invalid culture name throws here, before anything is stored; e.g. key "en-US"
            // gives locale.Name "en-US".
            var locale = new CultureInfo(item.Key);
            
            LocalStorage.AddOrUpdateValue(KEY, false);
            // Persists the chosen culture name under "CultureInfo".
            LocalStorage.AddOrUpdateValue("CultureInfo", locale.Name);

            await LocalizationProvider.ChangeCulture(locale);
            await I18N.Instance.ChangeLocale(item.Key);

            // Removing before adding leaves a single accept-language value; the service is
            // resolved on each call, and a null result skips that call.
            Mvx.IoCProvider.Resolve<IConnectionService>()?.RemoveHeader("accept-language");
            Mvx.IoCProvider.Resolve<IConnectionService>()?.AddHeader("accept-language", new[] { item.Key });

            LocalizationHelper.SetLanguageForUserDialogs();
        }

        #endregion ---------- Methods ----------

        #region ---------- MvvmCross LifeCycle ----------
        public override async void Prepare()
        {
            base.Prepare();

            // Each locale's display name is lower-cased invariantly and then passed through
            // ToUpperFirstCharacter to form the Title.
            this.Items = new List<LangItemVm>(I18N.Instance.GetAvailableLocales()
                .Select(locale => new LangItemVm
                {
                    Key = locale.Key,
                    Title = locale.DisplayName.ToLowerInvariant().ToUpperFirstCharacter()
                }));

            if (this.Items == null)
            {
                throw new Exception("No language files found.");
            }

            // Picks the first item whose key contains the default language; e.g. default "en"
            // matches "en-US". If nothing matches, Find returns null.
            var item = Items?.Find(x => x.Key.Contains(AppSettings.Current.Environment?.Localization?.DefaultLanguage));

            await this.SetLanguage(item);

            this.SelectedItem = item;
        }

        #endregion ---------- MvvmCross LifeCycle ----------
    }

    /// <summary>
    /// One row of the language list: Key is the locale name passed to CultureInfo and I18N, Title
    /// is the shown text, and Selected raises a property change when it flips.
    /// </summary>
    public class LangItemVm : MvxViewModel
    {
        private bool _selected;

        public string Key { get; set; }
        public string Title { get; set; }

        public bool Selected
        {
            get => this._selected;
            set => this.SetProperty(ref this._selected, value);
        }
    }
}
