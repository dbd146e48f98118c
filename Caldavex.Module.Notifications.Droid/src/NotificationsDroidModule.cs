/*
 * Wires the notifications module's Android views into MvvmCross when the plugin loads. Load
 * registers a configurator singleton, then defers two registrations until the framework's views
 * container and presentation attribute container exist. The first registration maps three view
 * models to fragments, and the second tells the presenter how to show each fragment. Because these
 * are registration callbacks, Load does not depend on the order in which setup creates those
 * containers.
 */
using Caldavex.Core.Droid.ViewModels;
using Caldavex.Core.Droid.Presenters.Interfaces;
using Caldavex.Core.Modules;
using Caldavex.Module.Notifications.Droid.Configs;
using Caldavex.Module.Notifications.Droid.Views;
using Caldavex.Module.Notifications.ViewModels;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin;
using MvvmCross.Views;
using System;
using System.Collections.Generic;

namespace Caldavex.Module.Notifications.Droid
{
    public class NotificationsDroidModule : ILxPlatformModule<NotificationsModule>, IMvxPlugin
    {
        public void InitializeModule(NotificationsModule module)
        {
        }
        public void Load()
        {
            // Lazy construction means the configurator is built only when something first resolves
            // it.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<NotificationsDroidConfigurator, NotificationsDroidConfigurator>();

            // Maps each view model type to its fragment class, so MvvmCross can find the view when
            // that view model is shown.
            Mvx.IoCProvider.CallbackWhenRegistered<IMvxViewsContainer>(container =>
                container.AddAll(new Dictionary<Type, Type>{
                    { typeof(NotificationsViewModel),typeof(NotificationsFragment)},
                    {typeof(NotificationDetailsViewModel),typeof(NotificationDetailsFragment)},
                    {typeof(WebContentViewModel), typeof(WebContentFragment)}
                }));

            Mvx.IoCProvider.CallbackWhenRegistered<IPresentationAttributeContainer>(container =>
            {

                // All three fragments target the same content id inside the main fragment host, so
                // they share one slot. Details and web content set AddToBackStack so Back returns
                // to the previous fragment, while the list does not set it.
                container.Register(typeof(NotificationDetailsViewModel),
                    new MvxFragmentPresentationAttribute
                    {
                        ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                        FragmentContentId = 1,
                        ViewType = typeof(NotificationDetailsFragment),
                        ViewModelType = typeof(NotificationDetailsViewModel),
                        AddToBackStack = true
                    });

                container.Register(typeof(NotificationsViewModel),
                    new MvxFragmentPresentationAttribute
                    {
                        ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                        FragmentContentId = 1,
                        ViewType = typeof(NotificationsFragment),
                        ViewModelType = typeof(NotificationsViewModel)
                    });

                container.Register(typeof(WebContentViewModel),
                    new MvxFragmentPresentationAttribute
                    {
                        ActivityHostViewModelType = typeof(MainFragmentHostViewModel.Proxy),
                        FragmentContentId = 1,
                        ViewType = typeof(WebContentFragment),
                        ViewModelType = typeof(WebContentViewModel),
                        AddToBackStack = true
                    });
            });
        }
    }
}
