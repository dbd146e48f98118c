/*
 * One-way binding that puts a drawable on the right end of a TextInputEditText, taking a string
 * that names it. The name becomes an ImageModel and is looked up first as a drawable, then as a
 * theme attribute. With no match, a fallback empty-image drawable is shown.
 */
using System;
using Android.Runtime;
using Android.Util;
using AndroidX.Core.Content;
using Google.Android.Material.TextField;
using Caldavex.Core.Models;
using MvvmCross.Platforms.Android.Binding.Target;

namespace Caldavex.Core.Droid.Custom.Bindings
{
    public class EditTextDrawableRightTargetBinding : MvxAndroidTargetBinding
    {
        public const string Key = "DrawableRight";

        public EditTextDrawableRightTargetBinding(TextInputEditText editText)
            : base(editText)
        {
        }

        public override MvvmCross.Binding.MvxBindingMode DefaultMode
        {
            get { return MvvmCross.Binding.MvxBindingMode.OneWay; }
        }

        public override System.Type TargetType
        {
            get { return typeof(string); }
        }



        protected override void SetValueImpl(object target, object value)
        {
            try
            {
                // Only strings are applied; null and other values leave the current drawable. The
                // cast relies on ImageModel's conversion from string.
                if (value is string image)
                {
                    SetImageBitmap((TextInputEditText)target, (ImageModel)image);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SetImageBitmap(TextInputEditText editText, ImageModel imageModel)
        {
            int localResourceId = GetLocalSourceId(imageModel, editText);

            // The drawable goes in the right slot and keeps its intrinsic size, while the left,
            // top and bottom slots are cleared.
            editText.SetCompoundDrawablesWithIntrinsicBounds(null, null, ContextCompat.GetDrawable(editText.Context, localResourceId > 0 ? localResourceId : Resource.Drawable.belsazo_background_empty_image), null);
        }

        private int GetLocalSourceId(ImageModel imageModel, Android.Views.View view)
        {
            int localSource = 0;
            int localResourceId = view.Resources.GetIdentifier(
                imageModel.Source,
                "drawable",
                view.Context.PackageName);

            if (localResourceId != 0)
            {
                localSource = localResourceId;
            }
            else
            {
                // No drawable has that name, so a theme attribute with that name is tried and
                // resolved, following references, to the resource it points to.
                int localAttrId = view.Resources.GetIdentifier(
                imageModel.Source,
                "attr",
                view.Context.PackageName);

                if (localAttrId != 0)
                {
                    var value = new TypedValue();
                    if (view.Context.Theme.ResolveAttribute(localAttrId, value, true))
                    {
                        localSource = value.ResourceId;
                    }
                }
            }

            // Zero means neither lookup matched, which selects the fallback.
            return localSource;
        }
    }
}
