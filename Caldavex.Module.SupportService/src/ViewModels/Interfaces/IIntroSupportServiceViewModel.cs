/*
 * Describes the support intro screen: commands that start a phone call, an email or the chat, a
 * flag for each channel and one for any channel, and the contact values.
 */
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.SupportService.ViewModels.Interfaces
{
    public interface IIntroSupportServiceViewModel : IBaseViewModel
    {
        IMvxCommand SendPhoneCommand { get; }

        IMvxCommand SendEmailCommand { get; }

        IMvxCommand ToChatCommand { get; }

        bool IsPhoneSupported { get; }
        bool IsEmailSupported { get; }
        bool IsChatSupported { get; }
        bool HasSupportService { get; }

        string PhoneNumber { get; }
        string Email { get; }
    }
}
