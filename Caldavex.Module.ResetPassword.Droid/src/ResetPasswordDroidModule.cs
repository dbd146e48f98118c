/*
 * Wires the reset-password screens into MvvmCross on Android when the module is loaded as a
 * plugin. Load lazily registers a configurator singleton and defers two registrations until the
 * view container and the presentation attribute container exist. The first pairs each of three
 * view models with its activity or fragment. The second places both fragment view models inside
 * the host activity's content area.
 */
using System;
using System.Collections.Generic;
using Caldavex.Core.Modules;
using Caldavex.Module.ResetPassword.Droid.Views;
using Caldavex.Module.ResetPassword.ViewModels;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Plugin;
using MvvmCross.Views;
using Caldavex.Core.Droid.Presenters.Interfaces;
using System.Reflection;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Caldavex.Module.ResetPassword.Droid.ViewModels;
using Caldavex.Module.ResetPassword.Droid.Configs;

namespace Caldavex.Module.ResetPassword.Droid
{
    /// <summary>
    /// Keeps every member from being stripped by the Android linker.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    public class ResetPasswordDroidModule : ILxPlatformModule<ResetPasswordModule>, IMvxPlugin
    {
        public void InitializeModule(ResetPasswordModule module)
        {
        }

        public void Load()
        {
            // The configurator is built only on first resolve, and that same instance is returned
            // afterwards.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ResetPasswordDroidConfigurator, ResetPasswordDroidConfigurator>();

            // Runs once the container is registered, or at once if it already is, so Load does not
            // depend on setup order.
            Mvx.IoCProvider.CallbackWhenRegistered<IMvxViewsContainer>(container =>
            {
                var viewModelViewPairs = new Dictionary<Type, Type>
                    {
                        { typeof(RPCodeConfirmAndSetNewPasswordViewModel), typeof(RPCodeConfirmAndSetNewPasswordFragment) },
                        { typeof(RPSearchPhoneAccountViewModel), typeof(RPSearchAccountFragment) },
                        { typeof(ResetPasswordFragmentHostViewModel), typeof(ResetPasswordActivity) }
                    };

                container.AddAll(viewModelViewPairs);
            });

            Mvx.IoCProvider.CallbackWhenRegistered<IPresentationAttributeContainer>(container =>
            {
                var rpCodeConfirmAndSetNewPassword = typeof(RPCodeConfirmAndSetNewPasswordViewModel);
                var rpSearchPhoneAccount = typeof(RPSearchPhoneAccountViewModel);

                // Only this step is added to the back stack; the search step omits AddToBackStack,
                // which defaults to false.
                container.Register(rpCodeConfirmAndSetNewPassword, new MvxFragmentPresentationAttribute
                {
                    ViewModelType = typeof(RPCodeConfirmAndSetNewPasswordViewModel),
                    ActivityHostViewModelType = typeof(ResetPasswordFragmentHostViewModel),
                    AddToBackStack = true,
                    FragmentContentId = Resource.Id.fragment_content,
                    ViewType = typeof(RPCodeConfirmAndSetNewPasswordFragment)
                });
                // Uses the same host activity and fragment_content slot as the code step, so both
                // steps appear in one place.
                container.Register(rpSearchPhoneAccount, new MvxFragmentPresentationAttribute
                {
                    ViewModelType = typeof(RPSearchPhoneAccountViewModel),
                    ActivityHostViewModelType = typeof(ResetPasswordFragmentHostViewModel),
                    FragmentContentId = Resource.Id.fragment_content,
                    ViewType = typeof(RPSearchAccountFragment)
                });
            });
        }
    }
}
