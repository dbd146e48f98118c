/*
 * Menu host that navigates to the static MenuViewModelType. When that is null, it navigates to the
 * type returned by GetMainMenuViewModelType.
 */
using MvvmCross.Navigation;
using Caldavex.Core.Droid.Extensions;
using System;
using MvvmCross.Localization;
using MvvmCross.ViewModels;

namespace Caldavex.Core.Droid.ViewModels
{
    public class MainMenuFragmentHostViewModel : BaseMenuFragmentHostViewModel
    {
        public static Type MenuViewModelType;
        public override void ShowMenuViewModel()
        {
            var menuViewType = MenuViewModelType ?? this.GetMainMenuViewModelType();
            
            NavigationService.Navigate(menuViewType);
        }
    }
}
