/*
 * Two-way binding between a view model string and the unmasked text of a MaskedEditText. Values
 * from the view model go in through SetUnmaskedText. User edits come back when the control raises
 * UnmaskedTextChanged, which is forwarded to FireValueChanged. SubscribeToEvents must run before
 * edits can reach the view model, and Dispose removes the handler again.
 */
using System;
using Android.Graphics;
using Android.Widget;
using Caldavex.Core.Droid.Custom.Views;
using MvvmCross.Binding.Extensions;
using MvvmCross.Platforms.Android.Binding.Target;

namespace Caldavex.Core.Droid.Custom.Bindings
{
    /// <summary>
    /// Пример расширения MaskedEditText для возможности биндинга таргета UnmaskedText
    /// Под таргетом нужно понимать функционал установки\возврата текста формата, которая будет в него поступать
    /// https://www.mvvmcross.com/documentation/fundamentals/custom-target-bindings?scroll=7692
    /// </summary>
    public class MaskedEditTextUnmaskedTargetBinding : MvxAndroidTargetBinding, IMvxEditableTextView
    {
        public const string Key = "UnmaskedText";

        /// <summary>
        /// Set only after the handler is attached, so Dispose unhooks only a handler that was
        /// hooked.
        /// </summary>
        private bool subscribed;

        public MaskedEditTextUnmaskedTargetBinding(MaskedEditText editText) : base(editText)
        {
        }

        public override Type TargetType => typeof(string);

        public override MvvmCross.Binding.MvxBindingMode DefaultMode => MvvmCross.Binding.MvxBindingMode.TwoWay;

        private MaskedEditText EditText => Target as MaskedEditText;

        /// <summary>
        /// Lets MvvmCross read the current unmasked text. It is null once the target view is no
        /// longer available.
        /// </summary>
        public string CurrentText
        {
            get
            {
                return EditText?.UnmaskedText;
            }
        }

        public override void SubscribeToEvents()
        {
            var editText = EditText;
            // Without a live view, nothing is hooked and the flag stays false.
            if (editText == null)
                return;

            editText.UnmaskedTextChanged += PhoneMaskedEditTextUnmaskedTextChanged;
            subscribed = true;
        }

        /// <summary>
        /// The value is cast to string, so null passes through as null and any other type throws
        /// InvalidCastException.
        /// </summary>
        protected override void SetValueImpl(object target, object value)
        {
            (target as MaskedEditText)?.SetUnmaskedText((string)value);
        }

        protected override void Dispose(bool isDisposing)
        {
            base.Dispose(isDisposing);
            // On the finalizer path, where isDisposing is false, the managed view is not touched.
            if (!isDisposing)
            {
                return;
            }

            var editText = EditText;
            if (editText == null || !subscribed)
            {
                return;
            }

            editText.UnmaskedTextChanged -= PhoneMaskedEditTextUnmaskedTextChanged;
            subscribed = false;
        }

        /// <summary>
        /// Pushes the new unmasked text to the view model side of the binding.
        /// </summary>
        private void PhoneMaskedEditTextUnmaskedTextChanged(object sender, string text)
        {
            FireValueChanged(text);
        }
    }
}
