/*
 * Shows the confirmation-code step for attaching a card. Once the base class has built the view,
 * this fragment fills the header with a localized HTML template that has the view model's contact
 * text inserted. It also binds the submit button's text and the code field's hint to localization
 * ids taken from the view model.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Google.Android.Material.TextField;
using Caldavex.Core;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Module.Profile.ViewModels;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.Binding.Binders;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Profile.Droid.Views
{
    [Register("ProfileAttachCardConfirmCodeFragment")]
    public class ProfileAttachCardConfirmCodeFragment : BaseProfileConfirmCodeFragment<ProfileAttachCardConfirmCodeViewModel>
    {
        public ProfileAttachCardConfirmCodeFragment()
        {
        }

        /// <summary>
        /// The Xamarin runtime calls this when it wraps an existing Java instance; it only forwards
        /// the handle.
        /// </summary>
        protected ProfileAttachCardConfirmCodeFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The localized template is a format string and ContactText fills its {0}; a template
            // without {0} simply leaves the contact out.
            var headerHtmlString = string.Format(Localize.GetText(this.ViewModel.Texts.Header), ViewModel.ContactText);
            // On Android N and later the overload with flags is used, and ModeCompact separates
            // block elements with a single line break; older versions only offer the
            // single-argument form.
            HeaderTextView.TextFormatted = (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.N)
            ? Android.Text.Html.FromHtml(headerHtmlString, Android.Text.FromHtmlOptions.ModeCompact)
            : Android.Text.Html.FromHtml(headerHtmlString);

            // The base call above comes first, and the header, button and input-layout members are
            // used only after it.
            var set = this.CreateBindingSet<ProfileAttachCardConfirmCodeFragment, ProfileAttachCardConfirmCodeViewModel>();
            set.Bind(SubmitButton).For(v => v.Text).ToFlyLocalizationId(ViewModel.Buttons.Submit);
            set.Bind(CodeTextInputLayout).For(v => v.Hint).ToFlyLocalizationId(ViewModel.Placeholders.ConfirmCode);
            // None of the bindings in the set take effect until Apply runs.
            set.Apply();

            return view;
        }
    }
}
