/*
 * Combines the set-new-card contract with replace-card navigation parameters, a password and the
 * current card number.
 */
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Profile.Navigation;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
    public interface IProfileReplaceCardViewModel : IBaseViewModel<ProfileReplaceCardNavigationParameters>, IProfileSetNewCardViewModel
    {
        string Password { set; get; }

        string CardNumber { get; }
    }
}
