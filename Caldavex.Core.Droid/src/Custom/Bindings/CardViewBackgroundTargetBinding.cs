/*
 * Binds a bool to a CardView's background color. The checked or unchecked color comes from
 * attributes of the current top activity's theme. Nothing changes when the view is gone, no
 * activity is on top, or the theme does not define the matching attribute.
 */
using System;
using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using AndroidX.CardView.Widget;
using MvvmCross;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Binding.Target;

namespace Caldavex.Core.Droid.Custom.Bindings
{
    public class CardViewBackgroundTargetBinding : MvxAndroidTargetBinding
    {
        /// <summary>
        /// Ключ должен быть Уникальным и не включать точки
        /// </summary>
        public const string Key = "CardBackground";

        public CardViewBackgroundTargetBinding(CardView cardView) : base(cardView)
        {
        }

        public override Type TargetType => typeof(bool);

        protected CardView CardView => Target as CardView;

        protected override void SetValueImpl(object target, object value)
        {
            // The value must unbox to bool, so a null value throws NullReferenceException here.
            var isChecked = (bool)value;
            var view = CardView;
            // The activity is looked up again on every set, so the color follows whichever theme
            // is active at that moment.
            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            if (view != null && activity != null)
            {
                // TypedValue wraps a Java object, so it is disposed after the lookup.
                using (var typedValue = new TypedValue())
                {
                    // With resolveRefs true, ResolveAttribute follows references to the final
                    // value, and its Data is used as a packed ARGB color.
                    if (isChecked && activity.Theme.ResolveAttribute(Resource.Attribute.belsazo_color_border_checked, typedValue, true))
                    {
                        view.SetCardBackgroundColor(new Color(typedValue.Data));
                    }
                    else if (!isChecked && activity.Theme.ResolveAttribute(Resource.Attribute.belsazo_color_border_unchecked, typedValue, true))
                    {
                        view.SetCardBackgroundColor(new Color(typedValue.Data));
                    }
                }
            }
        }
    }
}
