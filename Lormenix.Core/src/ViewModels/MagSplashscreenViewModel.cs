/*
 * Splash screen subclass that passes the user context and configurator to its base and adds no
 * behavior; CoreApp maps the base splash type to it.
 */
using Caldavex.Core.Configs;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Screens;
using MvvmCross.ViewModels;

namespace Lormenix.Core.ViewModels
{
    public class MagSplashscreenViewModel : SplashscreenViewModel
    {
        public MagSplashscreenViewModel(ICurrentUserContext userContext, SplashScreenConfigurator splashScreenConfigurator) : base(userContext, splashScreenConfigurator)
        {
        }
    }
}
