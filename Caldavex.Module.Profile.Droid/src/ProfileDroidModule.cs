/*
 * Loads the Android side of the profile module as an MvvmCross plugin, registering its services
 * and telling MvvmCross which views show which profile view models and how. Load puts two
 * singletons into the IoC container, then leaves two callbacks that run once the views container
 * and the presentation attribute container are registered. The first callback gives view model
 * types their fragment types. The second attaches presentation attributes: every fragment entry
 * goes into the same content id inside the host activity for MainFragmentHostViewModel.Proxy, and
 * one view model opens as a separate activity. InitializeModule does no work.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Caldavex.Core.Droid.Presenters.Interfaces;
using Caldavex.Core.Droid.ViewModels;
using Caldavex.Core.Modules;
using Caldavex.Module.Profile.Droid.Configs;
using Caldavex.Module.Profile.Droid.Services;
using Caldavex.Module.Profile.Droid.Services.Implementations;
using Caldavex.Module.Profile.Droid.Views;
using Caldavex.Module.Profile.Droid.Views.Card;
using Caldavex.Module.Profile.Droid.Views.Deregistration;
using Caldavex.Module.Profile.ViewModels;
using Caldavex.Module.Profile.ViewModels.Card;
using Caldavex.Module.Profile.ViewModels.Deregistration;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin;

namespace Caldavex.Module.Profile.Droid
{
    /// <summary>
    /// Preserve with AllMembers keeps the Xamarin linker from stripping members of this class,
    /// since the plugin is found and called through reflection rather than direct references.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class ProfileDroidModule : ILxPlatformModule<ProfileModule>, IMvxPlugin
    {
        /// <summary>
        /// Required by ILxPlatformModule; the body is empty, so all Android registration for this
        /// module happens in Load.
        /// </summary>
        public void InitializeModule(ProfileModule module)
        {
        }

        /// <summary>
        /// IMvxPlugin entry point called by MvvmCross when the plugin loads; it only registers
        /// singletons and callbacks and shows no view itself.
        /// </summary>
        public void Load()
        {
            // The lazy form delays building the configurator until something first resolves it. It
            // is registered under its own concrete type, so callers must ask for
            // ProfileDroidConfigurator itself, not an interface.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ProfileDroidConfigurator, ProfileDroidConfigurator>();
            // Unlike the line above, this builds the service now, so any constructor dependencies
            // must already be in the container when Load runs. Callers resolve it through
            // IMyCardOverscreenService.
            Mvx.IoCProvider.ConstructAndRegisterSingleton<IMyCardOverscreenService, MyCardOverscreenService>();

            // Registration is deferred to a callback because the views container may not exist yet
            // when this plugin loads; the map is built only when the callback fires.
            Mvx.IoCProvider.CallbackWhenRegistered<MvvmCross.Views.IMvxViewsContainer>(container =>
            {
                // Pairs are listed one by one because several names do not match, for example
                // ProfileNewPasswordViewModel shows ProfileChangePasswordFragment and
                // ProfilePersonalInformViewModel shows ProfileQuestionaryFragment. A dictionary
                // initializer throws ArgumentException on a repeated key, so listing a view model
                // twice would fail when this callback runs. View models registered only in the
                // attribute block below, such as ProfileBarcodeViewModel, are absent here and get
                // their view type only from their attributes.
                var viewsPair = new Dictionary<Type, Type>()
                {
                    { typeof(ProfileViewModel), typeof(ProfileFragment)},
                    { typeof(ProfileCardOldViewModel), typeof(ProfileCardOldFragment)},
                    { typeof(ProfileCardViewModel), typeof(ProfileCardFragment)},
                    { typeof(ProfileCardDetailsViewModel), typeof(ProfileCardDetailsFragment)},
                    { typeof(ProfileCardsViewModel), typeof(ProfileCardsFragment)},
                    { typeof(ProfileNewPasswordViewModel), typeof(ProfileChangePasswordFragment)},
                    { typeof(ProfileContactsViewModel), typeof(ProfileContactsFragment)},
                    { typeof(ProfileEmailConfirmCodeViewModel), typeof(ProfileEmailConfirmCodeFragment)},
                    { typeof(ProfileEmailViewModel), typeof(ProfileEmailFragment)},
                    { typeof(ProfilePhoneConfirmCodeViewModel), typeof(ProfilePhoneConfirmCodeFragment)},
                    { typeof(ProfilePhoneViewModel), typeof(ProfilePhoneFragment)},
                    { typeof(ProfilePersonalInformViewModel), typeof(ProfileQuestionaryFragment)},
                    { typeof(ProfileReferralProgramViewModel), typeof(ProfileReferralProgramFragment)},
                    { typeof(ProfileStatusDetailsViewModel), typeof(ProfileStatusDetailsFragment)},
                    { typeof(ProfileStatusRulesViewModel), typeof(ProfileStatusRulesFragment)},
                    { typeof(ProfileDeregistrationReasonViewModel), typeof(ProfileDeregistrationReasonFragment)},
                    { typeof(ProfileDeregistrationConfirmCodeViewModel), typeof(ProfileDeregistrationConfirmCodeFragment)}
                };
                // Adds all seventeen pairs to the shared views container in one call.
                container.AddAll(viewsPair);
            });
            // The second callback registers how each view model is presented: which activity hosts
            // it, where the fragment goes, and whether it joins the back stack.
            Mvx.IoCProvider.CallbackWhenRegistered<IPresentationAttributeContainer>(
                container =>
                {
                    // The host activity is the one for MainFragmentHostViewModel.Proxy, and
                    // FragmentContentId picks the view the fragment is placed in. With
                    // AddToBackStack true, pressing Back removes this screen and shows the
                    // previous fragment again.
                    container.Register(typeof(ProfileAttachCardConfirmCodeViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileAttachCardConfirmCodeFragment),
                            ViewModelType = typeof(ProfileAttachCardConfirmCodeViewModel),
                            AddToBackStack = true
                        });
                    // An activity attribute, so the barcode screen opens as its own
                    // ProfileBarcodeActivity instead of a fragment in the shared host. It
                    // therefore needs no host view model type or content id.
                    container.Register(typeof(ProfileBarcodeViewModel),
                        new MvxActivityPresentationAttribute()
                        {
                            ViewModelType = typeof(ProfileBarcodeViewModel),
                            ViewType = typeof(ProfileBarcodeActivity)
                        });                    
                    // The card-handling screens registered from here through
                    // ProfileManageCardsViewModel all use the same host, the same content id and
                    // the back stack, so each step can be undone with Back.
                    container.Register(typeof(ProfileReplaceCardViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileReplaceCardFragment),
                            ViewModelType = typeof(ProfileReplaceCardViewModel),
                            AddToBackStack = true
                        });
                    // Same settings as the replace-card entry above; only the view and view model
                    // types differ.
                    container.Register(typeof(ProfileBlockCardViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileBlockCardFragment),
                            ViewModelType = typeof(ProfileBlockCardViewModel),
                            AddToBackStack = true
                        });
                    // Set-new-card flow entry; like the card entries around it, it stacks on top
                    // of the current fragment.
                    container.Register(typeof(ProfileSetNewCardViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileSetNewCardFragment),
                            ViewModelType = typeof(ProfileSetNewCardViewModel),
                            AddToBackStack = true
                        });
                    // Attach-card flow entry; its confirm-code step was registered first in this
                    // callback with the same settings.
                    container.Register(typeof(ProfileAttachCardViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileAttachCardFragment),
                            ViewModelType = typeof(ProfileAttachCardViewModel),
                            AddToBackStack = true
                        });    
                    // Manage-cards screen; the last card flow entry in this group that uses the
                    // back stack.
                    container.Register(typeof(ProfileManageCardsViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileManageCardsFragment),
                            ViewModelType = typeof(ProfileManageCardsViewModel),
                            AddToBackStack = true
                        });
                    // AddToBackStack is not set here, so it stays at the MvvmCross default of
                    // false. Showing the profile root replaces the content without adding a back
                    // stack entry, so Back does not return to the fragment it replaced.
                    container.Register(typeof(ProfileViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileFragment),
                            ViewModelType = typeof(ProfileViewModel)
                        });
                    // Like the profile root, this card screen is not added to the back stack, so
                    // it acts as a top-level screen in the host.
                    container.Register(typeof(ProfileCardOldViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileCardOldFragment),
                            ViewModelType = typeof(ProfileCardOldViewModel)
                        });
                    // The newer card screen has the same settings as the old one above. Both are
                    // also in the views map, with matching fragment types.
                    container.Register(typeof(ProfileCardViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileCardFragment),
                            ViewModelType = typeof(ProfileCardViewModel)
                        });
                    // Card details, unlike the two card screens just above it, is added to the
                    // back stack, so Back returns to the card screen it was opened from.
                    container.Register(typeof(ProfileCardDetailsViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileCardDetailsFragment),
                            ViewModelType = typeof(ProfileCardDetailsViewModel),
                            AddToBackStack = true
                        });
                    // The status details and status rules screens both stack, so a user can go
                    // from details into rules and back out step by step.
                    container.Register(typeof(ProfileStatusDetailsViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileStatusDetailsFragment),
                            ViewModelType = typeof(ProfileStatusDetailsViewModel),
                            AddToBackStack = true
                        });
                    // The rules screen shares host, content id and back stack settings with the
                    // status details entry above.
                    container.Register(typeof(ProfileStatusRulesViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileStatusRulesFragment),
                            ViewModelType = typeof(ProfileStatusRulesViewModel),
                            AddToBackStack = true
                        });
                    // The cards list stacks on top of the current screen, unlike the single card
                    // screens registered without the back stack.
                    container.Register(typeof(ProfileCardsViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileCardsFragment),
                            ViewModelType = typeof(ProfileCardsViewModel),
                            AddToBackStack = true
                        });
                    // The view model and view names differ here: ProfileNewPasswordViewModel is
                    // shown by ProfileChangePasswordFragment, the same pair as in the views map.
                    container.Register(typeof(ProfileNewPasswordViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileChangePasswordFragment),
                            ViewModelType = typeof(ProfileNewPasswordViewModel),
                            AddToBackStack = true
                        });

                    // The contacts screen and the email and phone entries after it all stack, so
                    // each edit or confirm-code step can be left with Back.
                    container.Register(typeof(ProfileContactsViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileContactsFragment),
                            ViewModelType = typeof(ProfileContactsViewModel),
                            AddToBackStack = true
                        });
                    // The email confirm-code screen, registered before the email entry; the order
                    // of registration here does not set the order of navigation.
                    container.Register(typeof(ProfileEmailConfirmCodeViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileEmailConfirmCodeFragment),
                            ViewModelType = typeof(ProfileEmailConfirmCodeViewModel),
                            AddToBackStack = true
                        });
                    // The email entry screen; its confirm-code screen was registered just above
                    // with the same settings.
                    container.Register(typeof(ProfileEmailViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileEmailFragment),
                            ViewModelType = typeof(ProfileEmailViewModel),
                            AddToBackStack = true
                        });
                    // The phone confirm-code screen, with the same host, content id and back stack
                    // settings as the email confirm-code entry.
                    container.Register(typeof(ProfilePhoneConfirmCodeViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfilePhoneConfirmCodeFragment),
                            ViewModelType = typeof(ProfilePhoneConfirmCodeViewModel),
                            AddToBackStack = true
                        });
                    // The phone entry screen; it closes the contact-editing group of
                    // registrations.
                    container.Register(typeof(ProfilePhoneViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfilePhoneFragment),
                            ViewModelType = typeof(ProfilePhoneViewModel),
                            AddToBackStack = true
                        });
                    // ProfilePersonalInformViewModel is shown by ProfileQuestionaryFragment,
                    // matching its pair in the views map despite the different names.
                    container.Register(typeof(ProfilePersonalInformViewModel),
                    new MvxFragmentPresentationAttribute()
                    {
                        ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                        FragmentContentId = 1,
                        ViewType = typeof(ProfileQuestionaryFragment),
                        ViewModelType = typeof(ProfilePersonalInformViewModel),
                        AddToBackStack = true
                    });
                    // The web view screen uses ProfileWebViewFragment as its view. This view model
                    // is not in the views map above, so this attribute is its only view
                    // registration.
                    container.Register(typeof(ProfileGpayWebViewModel),
                    new MvxFragmentPresentationAttribute()
                    {
                        ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                        FragmentContentId = 1,
                        ViewType = typeof(ProfileWebViewFragment),
                        ViewModelType = typeof(ProfileGpayWebViewModel),
                        AddToBackStack = true
                    });
                    // The two deregistration steps, reason and then confirm code, both stack, so
                    // Back from the code step returns to the reason step.
                    container.Register(typeof(ProfileDeregistrationReasonViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileDeregistrationReasonFragment),
                            ViewModelType = typeof(ProfileDeregistrationReasonViewModel),
                            AddToBackStack = true
                        });
                    // The confirm-code step of deregistration, with settings the same as the
                    // reason step above.
                    container.Register(typeof(ProfileDeregistrationConfirmCodeViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileDeregistrationConfirmCodeFragment),
                            ViewModelType = typeof(ProfileDeregistrationConfirmCodeViewModel),
                            AddToBackStack = true
                        });
                    // The last registration: the referral program screen, also placed in the
                    // shared host and added to the back stack.
                    container.Register(typeof(ProfileReferralProgramViewModel),
                        new MvxFragmentPresentationAttribute()
                        {
                            ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                            FragmentContentId = 1,
                            ViewType = typeof(ProfileReferralProgramFragment),
                            ViewModelType = typeof(ProfileReferralProgramViewModel),
                            AddToBackStack = true
                        });
                });
        }
    }
}
