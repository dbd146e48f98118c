using System.Windows.Input;

namespace Caldavex.Core.ViewModels.Elements
{
    /// <summary>
    /// Settings row with a switch.
    /// </summary>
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
                SetProperty(ref _isCheckedSwitch, value);
                // The command runs on every assignment, including one that sets the same value
                // again or comes from code, and it always receives true rather than the new state.
                CommandSwitch?.Execute(true);
            }
        }

        public virtual bool IsEnabled
        {
            get => _isEnabled;
            set => SetProperty(ref _isEnabled, value);
        }
    }
}
