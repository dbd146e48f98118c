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

        // Whether the request's presentation bundle names this view model as the one that asked for it.
        public static bool CheckRequestedBy(MvxViewModelRequest request, Type viewModelType) =>
            request?.PresentationValues != null
            && request.PresentationValues.TryGetValue(NavigationConstants.RequestedByKey, out var requestedBy)
            && requestedBy == viewModelType.FullName;
    }
}
