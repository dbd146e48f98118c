/*
 * Base for the profile code-confirmation screens. When the view is created, it looks up the shared
 * header, submit, repeat-code and code-input views for subclasses. It then subscribes to SMS code
 * messages, which write into the view model's ConfirmCode, and starts the Play Services SMS
 * Retriever. OnDestroy releases the subscription and the retriever client.
 */
using System;
using Android.Content;
using Android.Gms.Auth.Api.Phone;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Google.Android.Material.TextField;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Messages;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Plugin.Messenger;

namespace Caldavex.Module.Profile.Droid.Views
{
    public abstract class BaseProfileConfirmCodeFragment<TViewModel> : BaseFragment<TViewModel>
         where TViewModel : class, IBaseConfirmCodeViewModel
    {
        /// <summary>
        /// Resolved from the IoC container on every access.
        /// </summary>
        protected IMvxMessenger Messenger => Mvx.IoCProvider.Resolve<IMvxMessenger>();
        
        MvxSubscriptionToken _getCodeFromSMSToken;

        SmsRetrieverClient _client;

        /// <summary>
        /// Subclasses may swap in their own layout, but it must contain the ids looked up in
        /// OnCreateView, or those properties stay null.
        /// </summary>
        protected override int FragmentId => Resource.Layout.profile_base_confirm_code_view;

        protected TextView HeaderTextView { get; private set; }

        protected Button SubmitButton { get; private set; }

        protected Button WrongContactButton { get; private set; }

        protected Button RepeatCodeButton { get; private set; }

        protected TextInputLayout CodeTextInputLayout { get; private set; }

        protected BaseProfileConfirmCodeFragment()
        { }

        protected BaseProfileConfirmCodeFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        { }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            HeaderTextView = view.FindViewById<TextView>(Resource.Id.profile_base_confirm_code_header_textView);
            SubmitButton = view.FindViewById<Button>(Resource.Id.profile_base_confirm_code_submit_button);
            RepeatCodeButton = view.FindViewById<Button>(Resource.Id.profile_base_confirm_code_repeat_code_button);
            CodeTextInputLayout = view.FindViewById<TextInputLayout>(Resource.Id.profile_base_confirm_code_textInput);

            // A strong reference keeps the handler, and so the fragment, reachable until the token
            // is disposed in OnDestroy.
            _getCodeFromSMSToken = Messenger.Subscribe<SMSCodeMessage>((message) =>
            {
                ViewModel.ConfirmCode = message.Code;
            }, MvxReference.Strong);
            _client = SmsRetriever.GetClient(Activity);
            // Starts listening for an incoming verification SMS through the Play Services SMS
            // Retriever API.
            _client.StartSmsRetriever();
            return view;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Disposing the token removes the subscription, which is required because it is
            // strong.
            _getCodeFromSMSToken?.Dispose();
            _client?.Dispose();
        }
    }
}
