/*
 * Contract that is resolved to reach the About App commands without the concrete view model.
 */
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.AboutApp.ViewModels.Interfaces
{
    public interface IAboutAppViewModel : IBaseViewModel
    {
        IMvxCommand OpenOfferCommand { get; }

        IMvxCommand OpenPrivacyPolicyCommand { get; }
    }
}
