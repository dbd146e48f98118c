/*
 * Serves as the bindable model behind one table row: text, detail text, image, checkmark state, a
 * command, a free tag and a row type. Text, DetailText, ImageModel and IsChecked go through
 * SetProperty and notify bindings, while Command, Tag and Type are plain auto-properties that do
 * not. Subclasses override the virtual members to point them at their own data.
 */
using System;
using System.Windows.Input;
using Caldavex.Core.Enums;
using Caldavex.Core.Models;
using MvvmCross.Localization;
using MvvmCross.ViewModels;

namespace Caldavex.Core.ViewModels.Elements
{
    /// <summary>
    /// Ячейка элемента, вью-модель для ячейки UITableView в нативной платформе
    /// Элементы отображающиеся на экране в таблицах по типу Профиля, Карты и т.д.
    /// </summary>    
    public class CellElement : MvxNotifyPropertyChanged, IMvxLocalizedTextSourceOwner
    {
        private string detailText;
        private ImageModel imageModel;
        private bool isChecked;
        private string text;
        private IMvxLanguageBinder localizedTextSource;

        public virtual IMvxLanguageBinder LocalizedTextSource
        {
            // Created on the first read with null arguments and then kept for the life of the
            // cell; there is no setter.
            get => localizedTextSource ?? (localizedTextSource = new MvxLanguageBinder(null, null));
        }

        public ICommand Command { get; set; }
        public virtual string DetailText
        {
            get => detailText;
            set => SetProperty(ref detailText, value);
        }
        public virtual ImageModel ImageModel
        {
            get => imageModel;
            set => SetProperty(ref imageModel, value);
        }
        public virtual bool IsChecked
        {
            get => isChecked;
            set => SetProperty(ref isChecked, value);
        }

        public virtual object Tag { get; set; }
        public virtual string Text
        {
            get => text;
            set => SetProperty(ref text, value);
        }

        public CellElementType Type { get; set; }

        /// <summary>
        /// Lets bindings fetch a localized string by key, as this["Some.Key"], by passing the key
        /// to Localize.GetText.
        /// </summary>
        public string this[string localizeKey]
        {
            get => Localize.GetText(localizeKey);
        }
    }
}
