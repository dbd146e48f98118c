using MvvmCross.ViewModels;

namespace Caldavex.Core.Droid.ViewModels.Interfaces
{
    /// <summary>
    /// Fragment host with a side menu.
    /// </summary>
    public interface IMenuFragmentHostViewModel : IFragmentHostViewModel
    {
        void ShowMenuViewModel();

        bool CheckOnMainViewModel(IMvxViewModel targetViewModel);
    }
}
