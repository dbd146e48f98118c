/*
 * Bindable text input holding a value, its mask and a hint, and reporting whether the value is
 * usable; changes raise PropertyChanged for data binding.
 */
using MvvmCross.ViewModels;

namespace Caldavex.Core.Models
{
    public class SimpleInputData : MvxNotifyPropertyChanged
    {
        private string value;
        private string mask;
        private string hint;

        public SimpleInputData()
        {
        }

        public SimpleInputData(string mask, string hint)
        {
            // Fields are set directly, so no change events fire during construction.
            this.mask = mask;
            this.hint = hint;
        }

        public virtual string Value
        {
            get => value;
            set
            {
                this.value = value;
                RaisePropertyChanged(() => Value);
                // IsValidInputData is derived from Value, so its change is announced too,
                // including in subclasses that override it.
                RaisePropertyChanged(() => IsValidInputData);
            }
        }

        public virtual string Mask
        {
            get => mask;
            set
            {
                mask = value; 
                RaisePropertyChanged(() => Mask);
            }
        }

        public string Hint
        {
            get => hint;
            set
            {
                hint = value;
                RaisePropertyChanged(() => Hint);
            }
        }

        public virtual bool IsValidInputData => !string.IsNullOrEmpty(Value);
        
        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// A fresh instance on each access, with empty Hint and Mask and a null Value, so
        /// IsValidInputData is false.
        /// </summary>
        public static SimpleInputData Empty =>
            new SimpleInputData()
            {
                Hint = string.Empty,
                Mask = string.Empty
            };
    }
}
