/*
 * The contract for a referral program screen: display text and a command that sends email.
 */
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
    public interface IProfileReferralProgramViewModel : IBaseViewModel
    {
        string Text { get; }

        IMvxCommand SendEmailCommand { get; }
    }
}
