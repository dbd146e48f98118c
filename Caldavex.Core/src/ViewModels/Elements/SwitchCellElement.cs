/*
 * Extends a cell with a bindable switch state, a command fired when that state changes, and an
 * enabled flag that starts as true.
 */
using System.Windows.Input;

namespace Caldavex.Core.ViewModels.Elements
{
    public class SwitchCellElement : CellElement
    {
        public ICommand CommandSwitch { get; set; }

        private bool _isCheckedSwitch;
        private bool _isEnabled = true;

        public virtual bool IsCheckedSwitch
        {
            get => _isCheckedSwitch;
            set
            {
                // Compared before SetProperty, because afterwards the field already holds the new
                // value and a change could no longer be seen.
                var changed = _isCheckedSwitch != value;
                SetProperty(ref _isCheckedSwitch, value);
                // The command runs only when the value changes, and it receives the new state.
                if (changed)
                    CommandSwitch?.Execute(value);
            }
        }

        public virtual bool IsEnabled
        {
            get => _isEnabled;
            set => SetProperty(ref _isEnabled, value);
        }
    }
}
