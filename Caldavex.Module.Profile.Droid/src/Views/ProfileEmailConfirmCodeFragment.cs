/*
 * Email-confirmation variant of the confirm-code screen. It uses its own layout, fills the header
 * with a localized HTML text that includes the view model's ContactText, binds localized texts to
 * the submit button and the code hint, and underlines the resend link button.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Google.Android.Material.TextField;
using Caldavex.Core.Extensions;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.Binding.BindingContext;

namespace Caldavex.Module.Profile.Droid.Views
{
    [Android.Runtime.Register("ProfileEmailConfirmCodeFragment")]
    public class ProfileEmailConfirmCodeFragment : BaseProfileConfirmCodeFragment<IProfileEmailConfirmCodeViewModel>
    {
        /// <summary>
        /// Replaces the base layout, so this layout must also carry the ids the base fragment looks
        /// up.
        /// </summary>
        protected override int FragmentId => Resource.Layout.profile_email_confirm_view;

        public ProfileEmailConfirmCodeFragment()
        { }

        protected ProfileEmailConfirmCodeFragment(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        { }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The localized header is a format string with the contact inserted at {0}, and the
            // result is treated as HTML.
            var text = string.Format(Core.Localize.GetText("ProfileEmailConfirmCodeViewModel.Texts.Header"), ViewModel.ContactText);
            // API 24 and up require the overload that takes flags, while older versions only have
            // the single-argument form.
            HeaderTextView.TextFormatted = Build.VERSION.SdkInt >= BuildVersionCodes.N ? Html.FromHtml(text, FromHtmlOptions.ModeCompact) : Html.FromHtml(text);

            var set = this.CreateBindingSet<ProfileEmailConfirmCodeFragment, IProfileEmailConfirmCodeViewModel>();

            // ToFlyLocalizationId binds the button text to the given localization key.
            set.Bind(SubmitButton).For(v => v.Text)
                .ToFlyLocalizationId("ProfileEmailConfirmCodeViewModel.Buttons.Submit");

            set.Bind(CodeTextInputLayout).For(v => v.Hint)
                .ToFlyLocalizationId("ProfileEmailConfirmCodeViewModel.Placeholders.ConfirmCode");

            set.Apply();

            Button resendButton = view.FindViewById<Button>(Resource.Id.profile_confirm_throw_link_submit_button);
            // Adds the underline flag while keeping the existing paint flags.
            resendButton.PaintFlags |= PaintFlags.UnderlineText;
            return view;
        }
    }
}
