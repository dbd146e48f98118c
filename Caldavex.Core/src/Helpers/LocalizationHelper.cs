/*
 * Copies localized strings into the static default texts of the Acr.UserDialogs config classes, so
 * dialogs created afterwards use them. The strings are read on each call, so dialogs pick up a
 * language change only after this runs again.
 */
using Acr.UserDialogs;

namespace Caldavex.Core.Helpers
{
    public class LocalizationHelper
    {
        public static void SetLanguageForUserDialogs()
        {
            // Cancel and OK are looked up once and reused across every config that has those
            // buttons.
            string cancel = Localize.GetText("Dialogs.Buttons.Cancel");
            string ok = Localize.GetText("Dialogs.Buttons.OK");

            ProgressDialogConfig.DefaultCancelText = cancel;
            LoginConfig.DefaultCancelText = cancel;
            ActionSheetConfig.DefaultCancelText = cancel;
            DatePromptConfig.DefaultCancelText = cancel;
            TimePromptConfig.DefaultCancelText = cancel;
            ConfirmConfig.DefaultCancelText = cancel;

            AlertConfig.DefaultOkText = ok;
            LoginConfig.DefaultOkText = ok;
            DatePromptConfig.DefaultOkText = ok;
            TimePromptConfig.DefaultOkText = ok;
            ConfirmConfig.DefaultOkText = ok;

            ProgressDialogConfig.DefaultTitle = Localize.GetText("Dialogs.Progress.Title");
            LoginConfig.DefaultTitle = Localize.GetText("Dialogs.Login.Title");

            // Action sheets use the Remove text for their destructive button.
            ActionSheetConfig.DefaultDestructiveText = Localize.GetText("Dialogs.Buttons.Remove");
            LoginConfig.DefaultLoginPlaceholder = Localize.GetText("Dialogs.Placeholders.Login");
            LoginConfig.DefaultPasswordPlaceholder = Localize.GetText("Dialogs.Placeholders.Password");
        }
    }
}
