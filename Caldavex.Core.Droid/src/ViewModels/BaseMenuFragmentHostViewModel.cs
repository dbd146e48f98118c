/*
 * Base for fragment host view models with a menu. Subclasses supply how the menu is shown, and
 * CheckOnMainViewModel redirects navigation to the main view model configured in IViewSettings.
 */
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Droid.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.ViewModels;
using Caldavex.Core.Settings.Interfaces;

namespace Caldavex.Core.Droid.ViewModels
{
    public abstract class BaseMenuFragmentHostViewModel : MainFragmentHostViewModel, IMenuFragmentHostViewModel
    {
        readonly IViewSettings viewSettings;
        protected BaseMenuFragmentHostViewModel()
        {
            viewSettings = Mvx.IoCProvider.Resolve<IViewSettings>();
        }

        public abstract void ShowMenuViewModel();

        /// <summary>
        /// Returns false when the target is the main view model type or derives from it. Otherwise
        /// it asks navigation to change to the main presentation and returns true. For example, a
        /// target deriving from the main type returns false and triggers no navigation.
        /// </summary>
        public bool CheckOnMainViewModel(IMvxViewModel targetViewModel)
        {
            var mainVmType = viewSettings.MainViewModelType;
            var currentViewModelType = targetViewModel.GetType();

            if (mainVmType.IsAssignableFrom(currentViewModelType)
               || currentViewModelType.IsSubclassOf(mainVmType)
               || mainVmType == currentViewModelType)
            {
                return false;
            }

            NavigationService.ChangePresentation(new ToMainPresentationHint());
            return true;
        }
    }
}
