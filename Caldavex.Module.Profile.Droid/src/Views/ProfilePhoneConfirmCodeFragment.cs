/*
 * Confirmation-code step for a phone change, following the same steps as the attach-card code
 * fragment. Once the base has built the view, the header gets a localized HTML template with the
 * contact text inserted. The submit text and the code hint are then bound to localization ids.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Extensions;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.Binding.BindingContext;

namespace Caldavex.Module.Profile.Droid.Views
{
    [Register("ProfilePhoneConfirmCodeFragment")]
    public class ProfilePhoneConfirmCodeFragment : BaseProfileConfirmCodeFragment<IProfilePhoneConfirmCodeViewModel>
    {
        public ProfilePhoneConfirmCodeFragment()
        {
        }

        protected ProfilePhoneConfirmCodeFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // ContactText fills the template's {0} placeholder before the result is parsed as
            // HTML.
            var headerHtmlString = string.Format(Localize.GetText(this.ViewModel.Texts.Header), ViewModel.ContactText);
            // Android N and later need the overload with flags, where ModeCompact joins block
            // elements with single line breaks.
            HeaderTextView.TextFormatted = (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.N)
                ? Android.Text.Html.FromHtml(headerHtmlString, Android.Text.FromHtmlOptions.ModeCompact)
                : Android.Text.Html.FromHtml(headerHtmlString);

            var set = this.CreateBindingSet<ProfilePhoneConfirmCodeFragment, IProfilePhoneConfirmCodeViewModel>();
            set.Bind(SubmitButton).For(v => v.Text).ToFlyLocalizationId(ViewModel.Buttons.Submit);
            set.Bind(CodeTextInputLayout).For(v => v.Hint).ToFlyLocalizationId(ViewModel.Placeholders.ConfirmCode);
            set.Apply();
            return view;
        }
    }
}
