using System;
using System.Collections.Generic;
using MvvmCross.ViewModels;

namespace Caldavex.Core.Navigation
{
    public static class NavigationHelper
    {
        // A presentation bundle naming the view model that asked for the navigation.
        public static MvxBundle CreateRequestedByPresentationBundle(Type viewModelType) =>
            new MvxBundle(new Dictionary<string, string> { { NavigationConstants.RequestedByKey, viewModelType.FullName } });
    }
}
