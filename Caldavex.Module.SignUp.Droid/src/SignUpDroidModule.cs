using System;
using System.Collections.Generic;
using Caldavex.Core.Droid.Presenters.Interfaces;
using Caldavex.Core.Modules;
using Caldavex.Module.SignUp.Droid.ViewModels;
using Caldavex.Module.SignUp.Droid.Views;
using Caldavex.Module.SignUp.ViewModels;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin;
using MvvmCross.Views;

namespace Caldavex.Module.SignUp.Droid
{
    /// <summary>
    /// Sign-up's screens: fragments in their own host activity, so that leaving the registration (its cancel,
    /// FinishTaskPresentationHint) closes that activity only.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    public class SignUpDroidModule : ILxPlatformModule<SignUpModule>, IMvxPlugin
    {
        public void InitializeModule(SignUpModule module)
        {
        }

        public void Load()
        {
            Mvx.IoCProvider.CallbackWhenRegistered<IMvxViewsContainer>(container => container.AddAll(new Dictionary<Type, Type>
            {
                { typeof(SignUpFragmentHostViewModel), typeof(SignUpActivity) },
                { typeof(SignUpTypeCardViewModel), typeof(SignUpTypeCardFragment) },
                { typeof(SignUpViewModel), typeof(SignUpFragment) },
                { typeof(SignUpConfirmCodeViewModel), typeof(SignUpConfirmCodeFragment) },
                { typeof(SignUpNewPasswordViewModel), typeof(SignUpNewPasswordFragment) },
                { typeof(SignUpQuestionaryViewModel), typeof(SignUpQuestionaryFragment) },
                { typeof(SignUpAssignCardViewModel), typeof(SignUpAssignCardFragment) },
                { typeof(SignUpOfferViewModel), typeof(SignUpReadFileFragment) },
                { typeof(SignUpPrivacyViewModel), typeof(SignUpReadFileFragment) },
            }));

            // The steps replace one another; the code and the documents go on the back stack, so closing them
            // returns to the phone screen.
            Mvx.IoCProvider.CallbackWhenRegistered<IPresentationAttributeContainer>(container =>
            {
                Register(container, typeof(SignUpTypeCardViewModel), typeof(SignUpTypeCardFragment), false);
                Register(container, typeof(SignUpViewModel), typeof(SignUpFragment), false);
                Register(container, typeof(SignUpConfirmCodeViewModel), typeof(SignUpConfirmCodeFragment), true);
                Register(container, typeof(SignUpNewPasswordViewModel), typeof(SignUpNewPasswordFragment), false);
                Register(container, typeof(SignUpQuestionaryViewModel), typeof(SignUpQuestionaryFragment), false);
                Register(container, typeof(SignUpAssignCardViewModel), typeof(SignUpAssignCardFragment), false);
                Register(container, typeof(SignUpOfferViewModel), typeof(SignUpReadFileFragment), true);
                Register(container, typeof(SignUpPrivacyViewModel), typeof(SignUpReadFileFragment), true);
            });
        }

        private static void Register(IPresentationAttributeContainer container, Type viewModelType, Type viewType, bool addToBackStack) =>
            container.Register(viewModelType, new MvxFragmentPresentationAttribute
            {
                ActivityHostViewModelType = typeof(SignUpFragmentHostViewModel),
                FragmentContentId = Resource.Id.fragment_container,
                ViewModelType = viewModelType,
                ViewType = viewType,
                AddToBackStack = addToBackStack,
            });
    }
}
