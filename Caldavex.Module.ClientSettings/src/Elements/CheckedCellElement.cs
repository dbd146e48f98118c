/*
 * A settings-list cell that shows a titled checkbox for one client environment and passes edits on
 * through an optional bool setter supplied by its creator.
 */
using System;
using Caldavex.Module.ClientSettings.ViewModels.Observables;

namespace Caldavex.Module.ClientSettings.ViewModels.Elements
{
    public sealed class CheckedCellElement : ClientSettingsCellElement, IUpdateValueCellElement
    {
        private readonly Action<bool> _setFunc;

        public CheckedCellElement(string displayDescription, ObservableClientEnvironment entity,
            string title, bool isChecked, Action<bool> setFunc) : base(displayDescription)
        {
            Entity = entity;
            Text = title;
            IsChecked = isChecked;
            _setFunc = setFunc;
        }

        /// <summary>
        /// True when no setter was given, yet UpdateValue still changes IsChecked locally in that
        /// case.
        /// </summary>
        public bool ReadOnly => _setFunc is null;

        public void UpdateValue(object value)
        {
            if (value is bool boolValue)
            {
                IsChecked = boolValue;
                _setFunc?.Invoke(boolValue);
            }
        }
    }
}
