using System;
using System.Linq;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.ViewModels;

namespace Caldavex.Core.Navigation
{
    public static class NavigationMenuHelper
    {
        // True when the side menu asked for the screen: the request names a menu view model under
        // RequestedByKey (see NavigationHelper.CreateRequestedByPresentationBundle).
        public static bool RequestedByFromMenu(MvxViewModelRequest request)
        {
            if (request?.PresentationValues == null
                || !request.PresentationValues.TryGetValue(NavigationConstants.RequestedByKey, out var requestedBy))
                return false;

            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(requestedBy)).FirstOrDefault(t => t != null);
            return type != null && typeof(IBaseMenuViewModel).IsAssignableFrom(type);
        }
    }
}
