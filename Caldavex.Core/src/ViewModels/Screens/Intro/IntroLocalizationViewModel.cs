/*
 * Lets the user choose the app language from the locales I18N offers. Prepare builds the list and
 * applies the fallback locale, and later choices arrive through SelectionChangedCommand.
 * SetLanguage pushes each choice to local storage, the localization provider, I18N, the
 * accept-language header and the messenger. SelectedItem then moves the selection mark and
 * refreshes every bound text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Caldavex.Core.ViewModels.Base;
using MvvmCross.Commands;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.ConnectionService;
using MvvmCross;
using Xamarin.Yaml.Localization;
using Caldavex.Core.Messages;

namespace Caldavex.Core.ViewModels.Screens.Intro
{
    public class IntroLocalizationViewModel : BaseViewModel
    {
        public override async void Prepare()
        {
            base.Prepare();
            // Display titles are lowercased and then given an uppercase first letter, so a display
            // name "ENGLISH" becomes "English".
            Items = new List<LangItemVm>(I18N.Instance.GetAvailableLocales().Select(locale => new LangItemVm
                                                                                             {
                                                                                                 Key = locale.Key,
                                                                                                 Title = locale.DisplayName.ToLowerInvariant().ToUpperFirstCharacter(),
                                                                                             }));

            if(Items == null)
            {
                throw new Exception("No language files found.");
            }


            // Matching is by substring, so a fallback of "en" also matches a key such as "en-US".
            // The first match in list order wins, and the code expects at least one.
            LangItemVm item = Items?.Find(x => x.Key.Contains(I18N.Instance.FallbackLocale));

            await SetLanguage(item);
            SelectedItem = item;
        }

        #region Fields

        private IMvxAsyncCommand<LangItemVm> _selectionChangedCommand;
        /// <summary>
        /// Starts as a blank item so the first assignment to SelectedItem has something to unmark.
        /// </summary>
        private LangItemVm _selectedItem = new LangItemVm();
        private List<LangItemVm> _items;

        #endregion

        #region Properties

        public IMvxAsyncCommand<LangItemVm> SelectionChangedCommand
        {
            // Created on first access and reused afterwards.
            get { return _selectionChangedCommand ?? (_selectionChangedCommand = new MvxAsyncCommand<LangItemVm>(OnLangSelected)); }
        }

        public LangItemVm SelectedItem
        {
            get => _selectedItem;
            // The previous item is unmarked before the new one is marked, which keeps one item
            // selected, and value must not be null. Raising all properties also refreshes HintText
            // and ContinueText in the new language.
            set
            {
                if (_selectedItem != null)
                    _selectedItem.Selected = false;
                _selectedItem = value;
                _selectedItem.Selected = true;
                RaiseAllPropertiesChanged();
            }
        }

        public string HintText => this["ViewModels.LocalizationViewModel.Texts.Placeholder"];

        public string ContinueText => this["ViewModels.LocalizationViewModel.Buttons.Continue"];

        public List<LangItemVm> Items
        {
            get { return _items; }
            set
            {
                if (_items != value)
                    SetProperty(ref _items, value);
            }
        }

        protected ILocalizationProvider LocalizationProvider { get; set; }

        #endregion

        #region Constructor

        public IntroLocalizationViewModel(ILocalizationProvider localizationProvider)
        {
            LocalizationProvider = localizationProvider;
        }

        private async Task OnLangSelected(LangItemVm item)
        {
            ShowLoading();
            // The language switch runs on a worker task behind the loading indicator, and the
            // selection changes only after it completes.
            await Task.Run(() => SetLanguage(item));
            SelectedItem = item;
            HideLoading();
        }

        protected async Task SetLanguage(LangItemVm item)
        {
            // item.Key must be a culture name CultureInfo accepts. The stored Name is its
            // normalized form, so "en-us" is saved as "en-US".
            var cultureInfo = new CultureInfo(item.Key);
            LocalStorage.AddOrUpdateValue("CultureInfo", cultureInfo.Name);
            await LocalizationProvider.ChangeCulture(cultureInfo);

            await I18N.Instance.ChangeLocale(item.Key);

            // The header is removed and then added again so that later requests carry the new key.
            Mvx.IoCProvider.Resolve<IConnectionService>()?.RemoveHeader("accept-language");
            Mvx.IoCProvider.Resolve<IConnectionService>()?.AddHeader("accept-language", new[] { item.Key }, false);
            // Publishing LocaleChangedMessage lets subscribed pages, such as the intro screens,
            // re-read their texts.
            Mvx.IoCProvider.Resolve<MvvmCross.Plugin.Messenger.IMvxMessenger>().Publish(new LocaleChangedMessage(this));
            LocalizationHelper.SetLanguageForUserDialogs();
        }

        #endregion
    }

    public class LangItemVm : MvvmCross.ViewModels.MvxViewModel
    {
        #region Fields

        private bool _selected;

        #endregion

        #region Properties

        public string Key { get; set; }
        public string Title { get; set; }

        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }

        #endregion
    }
}
