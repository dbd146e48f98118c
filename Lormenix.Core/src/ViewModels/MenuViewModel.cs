/*
 * Menu view model that forwards the messenger, current user context and localization provider to
 * BaseMenuViewModel and declares no members of its own beyond that constructor.
 */
using Caldavex.Core.ViewModels.Base;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Commands;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Core.Settings;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Providers.Interfaces;

namespace Lormenix.Core.ViewModels
{
    public class MenuViewModel : BaseMenuViewModel
    {
        public MenuViewModel(IMvxMessenger messenger, ICurrentUserContext userContext, ILocalizationProvider localizationProvider) : base(messenger, userContext, localizationProvider)
        {
        }
    }
}
