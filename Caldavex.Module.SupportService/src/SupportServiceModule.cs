/*
 * Registers the support-service module with the app. Two assembly-level routes map navigation
 * URIs, built from the intro view model's two navigation keys and an optional query string, to
 * that view model. The class attribute binds the same view model as a menu entry. When the plugin
 * loads, Load sets up the IoC container so the configurator and both view models can be resolved.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.Modules;
using Caldavex.Core.ViewModels.Attributes;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.SupportService.Configs;
using Caldavex.Module.SupportService.ViewModels;
using Caldavex.Module.SupportService.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Plugin;

[assembly: MvxNavigation(typeof(IntroSupportServiceViewModel), @"^viewModel://navigate/" + IntroSupportServiceViewModel.NavigationKey + @"(\?.*)?$")]
[assembly: MvxNavigation(typeof(IntroSupportServiceViewModel), @"^viewModel://navigate/" + IntroSupportServiceViewModel.CardNavigationKey + @"(\?.*)?$")]

namespace Caldavex.Module.SupportService
{
    [PreserveAttribute(AllMembers = true)]
    [BindViewModelForMenu("SupportService.Title",
        typeof(IntroSupportServiceViewModel),
        BindViewModelForMenuAttribute.ShowOptions.Default,
        false, ImageName = "ic_menu_support")]
    public class SupportServiceModule : ILxModule, IMvxPlugin
    {
        public void Load()
        {
            // The configurator is built lazily, once, on first resolve, so every chat view model
            // reads the same configuration.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<SupportServiceConfigurator, SupportServiceConfigurator>();
            // RegisterType yields a new instance per resolve, so each navigation starts with fresh
            // view model state.
            Mvx.IoCProvider.RegisterType<IIntroSupportServiceViewModel, IntroSupportServiceViewModel>();
            Mvx.IoCProvider.RegisterType<IChatSupportServiceViewModel, ChatSupportServiceViewModel>();
        }
    }
}
