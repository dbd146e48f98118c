/*
 * Plugs the About App screen into the app: the attribute adds a menu entry for it, and Load
 * registers its view model so the interface can be resolved.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.Modules;
using Caldavex.Core.ViewModels.Attributes;
using Caldavex.Module.AboutApp.ViewModels;
using Caldavex.Module.AboutApp.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Plugin;

namespace Caldavex.Module.AboutApp
{
    [BindViewModelForMenu(
        "AboutApp.Title",
        typeof(AboutAppViewModel),
        BindViewModelForMenuAttribute.ShowOptions.WhenStarted,
        ImageName = "ic_menu_about"
    )]
    [Preserve(AllMembers = true)]
    public class AboutAppModule : ILxModule, IMvxPlugin
    {
        public void Load()
        {
            // Registered as a type rather than a singleton, so each resolve builds a new view
            // model.
            Mvx.IoCProvider.RegisterType<IAboutAppViewModel, AboutAppViewModel>();
        }
    }
}
