/*
 * Binding that shows an HTML string in a TextView as formatted text, and converts the shown text
 * back to HTML through CurrentText. It is one-way by default and never listens to the view, so
 * edits are not pushed to the source.
 */
using System;
using Android.OS;
using Android.Text;
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Extensions;
using MvvmCross.Platforms.Android.Binding.Target;

namespace Caldavex.Core.Droid.Custom.Bindings
{
    public class TextViewHtmlTextTargetBinding : MvxAndroidTargetBinding, IMvxEditableTextView
    {
        public const string Key = "HtmlText";

        public TextViewHtmlTextTargetBinding(TextView textView)
            : base(textView)
        {
        }

        public override Type TargetType
        {
            get { return typeof(string); }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }

        protected TextView TextView
        {
            get { return Target as TextView; }
        }

        public string CurrentText
        {
            get
            {
                // Returns null when the view's text is not spanned.
                if (TextView.TextFormatted is ISpanned text)
                {
                    if (Build.VERSION.SdkInt < BuildVersionCodes.N)
                    {
#pragma warning disable CS0618 // Type or member is obsolete
                        return Html.ToHtml(text);
#pragma warning restore CS0618 // Type or member is obsolete
                    }
                    else
                    {
                        // From Android N on, each paragraph line becomes its own HTML paragraph;
                        // older versions use the legacy conversion.
                        return Html.ToHtml(text, ToHtmlOptions.ParagraphLinesIndividual);
                    }
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Left empty, so nothing from the view is ever sent back to the source.
        /// </summary>
        public override void SubscribeToEvents()
        {
        }

        /// <summary>
        /// Null becomes empty text. From Android N on, compact mode is used, which separates block
        /// elements with single line breaks; older versions use the legacy parser.
        /// </summary>
        protected override void SetValueImpl(object target, object value)
        {
            ((TextView)target).TextFormatted = (Build.VERSION.SdkInt >= BuildVersionCodes.N)
                ? Html.FromHtml((string)value ?? string.Empty, FromHtmlOptions.ModeCompact)
#pragma warning disable CS0618 // Type or member is obsolete
                : Html.FromHtml((string)value ?? string.Empty);
#pragma warning restore CS0618 // Type or member is obsolete
        }
    }
}
