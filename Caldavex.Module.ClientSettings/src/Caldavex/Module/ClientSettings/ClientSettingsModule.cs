/*
 * Registers the client settings and client logs view models as menu entries, both with the OnDebug
 * show option, and exposes the module as an MvvmCross plugin.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.Modules;
using Caldavex.Core.ViewModels.Attributes;
using Caldavex.Module.ClientSettings.ViewModels;
using MvvmCross.Plugin;

namespace Caldavex.Module.ClientSettings
{
    [PreserveAttribute(AllMembers = true)]
    [BindViewModelForMenu("ClientSettingsViewModel.Title", typeof(ClientSettingsViewModel), BindViewModelForMenuAttribute.ShowOptions.OnDebug)]
    [BindViewModelForMenu("ClientLogsViewModel.Title", typeof(ClientLogsViewModel), BindViewModelForMenuAttribute.ShowOptions.OnDebug)]
    public class ClientSettingsModule : ILxModule, IMvxPlugin
    {
        /// <summary>
        /// Load does nothing; everything this module declares sits in the class attributes.
        /// </summary>
        public void Load() { }
    }
}
