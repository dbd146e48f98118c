/*
 * The contract for blocking a card: it takes block-card navigation parameters and exposes the card
 * number, a password, and a submit command with its button text.
 */
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Profile.Navigation;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
    public interface IProfileBlockCardViewModel : IBaseViewModel<ProfileBlockCardNavigationParameters>
    {
        string CardNumber { get; }

        string Password { get; set; }

        IMvxCommand SubmitCommand { get; }

        string SubmitButtonText { get; }
    }
}
