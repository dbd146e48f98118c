/*
 * Registers, for Android, which activity shows each of three client settings view models and how
 * each is presented. Load defers both registrations through IoC callbacks, so each runs only once
 * the MvvmCross views container or presentation attribute container has been registered, whatever
 * the startup order. InitializeModule does nothing for this module.
 */
using System;
using System.Collections.Generic;
using Caldavex.Module.ClientSettings.Droid.Views;
using Caldavex.Module.ClientSettings.ViewModels;
using Caldavex.Core.Droid.Presenters.Interfaces;
using Caldavex.Core.Modules;
using MvvmCross;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin;
using MvvmCross.Views;

namespace Caldavex.Module.ClientSettings.Droid
{
    public class ClientSettingsDroidModule: ILxPlatformModule<ClientSettingsModule>
    {
        public void InitializeModule(ClientSettingsModule module)
        {
        }

        /// <summary>
        /// Two separate callbacks are used because the two containers may become available at
        /// different times, and each one resolves its own container inside the callback, when the
        /// registration exists.
        /// </summary>
        public void Load()
        {
            Mvx.IoCProvider.CallbackWhenRegistered<IMvxViewsContainer>(() =>
            {
                var viewsContainer = Mvx.IoCProvider.Resolve<IMvxViewsContainer>();

                // Keys are view model types and values are the activity types that show them. The
                // same three pairs appear in the presentation registrations below and must be kept
                // in step.
                var dictionary = new Dictionary<Type, Type>
                {
                    {typeof(ClientLogsViewModel), typeof(ClientLogsActivity)},
                    {typeof(ClientSettingsViewModel), typeof(ClientSettingsActivity)},
                    {typeof(ClientSettingDetailsViewModel), typeof(ClientSettingDetailsActivity)},
                };

                viewsContainer.AddAll(dictionary);
            });
            
            Mvx.IoCProvider.CallbackWhenRegistered<IPresentationAttributeContainer>(() =>
            {
                var presentationAttributeContainer = Mvx.IoCProvider.Resolve<IPresentationAttributeContainer>();

                // Each attribute marks its view model as shown in a full Android activity, naming
                // both the view type and the view model type.
                presentationAttributeContainer.Register(typeof(ClientLogsViewModel),
                    new MvxActivityPresentationAttribute
                    {
                        ViewType = typeof(ClientLogsActivity),
                        ViewModelType = typeof(ClientLogsViewModel),
                    });
                
                presentationAttributeContainer.Register(typeof(ClientSettingsViewModel),
                    new MvxActivityPresentationAttribute
                    {
                        ViewType = typeof(ClientSettingsActivity),
                        ViewModelType = typeof(ClientSettingsViewModel),
                    });
                
                presentationAttributeContainer.Register(typeof(ClientSettingDetailsViewModel),
                    new MvxActivityPresentationAttribute
                    {
                        ViewType = typeof(ClientSettingDetailsActivity),
                        ViewModelType = typeof(ClientSettingDetailsViewModel),
                    });
            });
        }
    }
}
