/*
 * Describes the support chat screen: a bindable list of message cells that can be refreshed, the
 * draft text, sending a file with an optional name and a local-save flag, and commands to pick a
 * file, send text and call.
 */
using System.Threading.Tasks;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.SupportService.ViewModels.Elements;
using MvvmCross.Commands;

namespace Caldavex.Module.SupportService.ViewModels.Interfaces
{
    public interface IChatSupportServiceViewModel : IBaseCollectionViewModel<SupportMessageCellElement>, IRefreshableViewModel
    {
        string Message { get; set; }

        Task<bool> SendFile(byte[] bytes, string fileName = null, bool saveLocal = false);

        IMvxCommand ChooseFileCommand { get; set; }
        
        IMvxCommand SendMessageCommand { get; }
        
        IMvxCommand CallCommand { get; }
    }
}
