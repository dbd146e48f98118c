/*
 * Contract for a confirmation-code screen that is opened with ConfirmCodeNavParams, returns a
 * ConfirmCodeResult and can be cancelled; the user enters and submits a code, reports a wrong
 * contact or requests the code again.
 */
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Navigation.Results;
using MvvmCross.Commands;

namespace Caldavex.Core.ViewModels.Interfaces
{
    public interface IBaseConfirmCodeViewModel : IBaseViewModel<ConfirmCodeNavParams, ConfirmCodeResult>, ICancelViewModel
    {
        string ConfirmCode { get; set; }
        string ContactText { get; }

        /// <summary>
        /// Typed as a string rather than a number.
        /// </summary>
        string MaxCodeLength { get; }

        IMvxCommand SubmitCommand { get; }
        IMvxCommand WrongContactCommand { get; }
        IMvxCommand RepeatConfirmCodeCommand { get; }

        string RepeatConfirmCodeButtonTitle { get; set; }
        bool RepeatConfirmCodeButtonAvailable { get; }
    }
}
