/*
 * Toggles the side menu and returns a view model Type.
 */
using System;

namespace Caldavex.Core.Helpers.Interfaces
{
    public interface ISideMenuHelper
    {
        void ToggleMenu();

        Type GetViewModelType();
    }
}
