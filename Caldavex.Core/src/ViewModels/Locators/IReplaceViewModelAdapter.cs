using System;

namespace Caldavex.Core.ViewModels.Locators
{
    // Swaps a screen's view model for the client app's replacement.
    public interface IReplaceViewModelAdapter
    {
        void Replace(Type sourceViewModelType, Type replaceViewModelType);

        bool ContainsViewModelType(Type viewModelType);

        Type GetReplaceViewModelType(Type viewModelType);

        // Finds the source view model a replacement stands for.
        bool TryGetViewModelType(Type replaceViewModelType, out Type viewModelType);
    }
}
