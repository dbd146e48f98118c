/*
 * Shows an alert dialog with an image from an Acr.UserDialogs ActionSheetConfig.
 */
using Acr.UserDialogs;

namespace Caldavex.Core.Services.Interfaces
{
    public interface IAlertDialogHelper
    {
        void AlertDialogWithImage(ActionSheetConfig actionSheet);
    }
}
