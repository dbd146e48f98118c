/*
 * A settings-list cell that shows a title and editable detail text for one client environment, and
 * forwards each string edit to an optional setter supplied by its creator.
 */
using System;
using Caldavex.Module.ClientSettings.ViewModels.Observables;

namespace Caldavex.Module.ClientSettings.ViewModels.Elements
{
    public sealed class EditableCellElement : ClientSettingsCellElement,
        IUpdateValueCellElement
    {
        private readonly Action<string> _setFunc;

        public EditableCellElement(string displayDescription, ObservableClientEnvironment entity,
            string title, string detailText, Action<string> setFunc) : base(displayDescription)
        {
            Entity = entity;
            Text = title;
            DetailText = detailText;
            _setFunc = setFunc;
        }

        public bool ReadOnly => _setFunc is null;

        /// <summary>
        /// Non-string values are ignored. A string, including an empty one, replaces DetailText
        /// and, when a setter exists, is passed on to it.
        /// </summary>
        public void UpdateValue(object value)
        {
            if (value is string stringValue)
            {
                DetailText = stringValue;
                _setFunc?.Invoke(stringValue);
            }
        }
    }
}
