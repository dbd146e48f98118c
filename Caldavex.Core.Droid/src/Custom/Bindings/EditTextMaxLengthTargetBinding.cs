/*
 * One-way binding that limits how many characters a TextInputEditText accepts.
 */
using Android.Text;
using Google.Android.Material.TextField;
using MvvmCross.Binding;
using MvvmCross.Platforms.Android.Binding.Target;

namespace Caldavex.Core.Droid.Custom.Bindings
{
    public class EditTextMaxLengthTargetBinding : MvxAndroidTargetBinding
    {
        public const string Key = "MaxLength";

        public EditTextMaxLengthTargetBinding(TextInputEditText editText) : base(editText)
        {
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }

        public override System.Type TargetType
        {
            get { return typeof(int); }
        }

        protected override void SetValueImpl(object target, object value)
        {
            var textView = (TextInputEditText)target;
            // Replaces every existing input filter with a single length filter. The value must be
            // a boxed int; for example, 20 allows at most 20 characters.
            textView.SetFilters(new IInputFilter[] { new InputFilterLengthFilter((int)value) });
        }
    }
}
