/*
 * Connects the support screens to MvvmCross on Android. Load registers the module's configurator
 * as a lazy singleton and holds back the view wiring until the containers exist. Once the views
 * container is registered, each of the two view models is mapped to its view type. Once the
 * presentation-attribute container is registered, the intro screen is set to appear as a fragment
 * in the main menu host and the chat screen to open as its own activity. InitializeModule does
 * nothing.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Caldavex.Core.Droid.Presenters.Interfaces;
using Caldavex.Core.Modules;
using Caldavex.Module.SupportService.Droid.Configs;
using Caldavex.Module.SupportService.Droid.Views;
using Caldavex.Module.SupportService.ViewModels;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin;
using MvvmCross.Presenters.Attributes;
using MvvmCross.Views;

namespace Caldavex.Module.SupportService.Droid
{
    /// <summary>
    /// Preserve with AllMembers keeps the linker from removing any member of this type.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class SupportServiceDroidModule : ILxPlatformModule<SupportServiceModule>, IMvxPlugin
    {
        public void InitializeModule(SupportServiceModule module)
        {
        }

        public void Load()
        {
            // Lazy registration builds the configurator on its first resolve, not here.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<SupportServiceDroidConfigurator, SupportServiceDroidConfigurator>();


            // The callback runs once the container is registered, or at once if it already is, so
            // these mappings don't depend on Load running after container setup.
            Mvx.IoCProvider.CallbackWhenRegistered<IMvxViewsContainer>(container =>
            {
                var dictionay = new Dictionary<Type, Type>()
                {
                    {typeof(IntroSupportServiceViewModel), typeof(IntroSupportServiceFragment)},
                    {typeof(ChatSupportServiceViewModel), typeof(ChatSupportServiceActivity)},
                };

                container.AddAll(dictionay);
            });

            Mvx.IoCProvider.CallbackWhenRegistered<IPresentationAttributeContainer>(container =>
            {
                // Same fragment settings as the facade's menu branch; both place the screen in
                // content id 1 of the main menu host.
                container.Register(typeof(IntroSupportServiceViewModel),
                   new MvxFragmentPresentationAttribute()
                   {
                       ViewType = typeof(IntroSupportServiceFragment),
                       ViewModelType = typeof(IntroSupportServiceViewModel),
                       ActivityHostViewModelType = typeof(Core.Droid.ViewModels.MainMenuFragmentHostViewModel),
                       FragmentContentId = 1
                   });

                container.Register(typeof(ChatSupportServiceViewModel),
                   new MvxActivityPresentationAttribute()
                   {
                       ViewType = typeof(ChatSupportServiceActivity),
                       ViewModelType = typeof(ChatSupportServiceViewModel)
                   });
            });
        }
    }
}
