/*
 * Finds the main menu view model type by asking the IBaseMenuViewModel lookup for its view model
 * types and returning the first one, or null when the lookup itself gives null.
 */
using Caldavex.Core.Droid.ViewModels;
using System.Linq;
using Caldavex.Core.ViewModels.Interfaces;
using System;

namespace Caldavex.Core.Droid.Extensions
{
    public static class MenuFragmentHostViewModelExtension
    {
        public static Type GetMainMenuViewModelType(this BaseMenuFragmentHostViewModel menuFragmentHostViewModel)
        {
            var menuViewModels = typeof(IBaseMenuViewModel).FindIndividualViewModelTypes()?.ToList();
            
            if (menuViewModels == null)
                return null;
            
            // First throws when the lookup returns an empty sequence rather than null, so null is
            // only returned for a null lookup result.
            return menuViewModels.First();
        }
    }
}
