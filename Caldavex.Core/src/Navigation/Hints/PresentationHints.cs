using System;
using MvvmCross.ViewModels;

namespace Caldavex.Core.Navigation.Hints
{
    // Returns to the main screen, dropping the screens opened on top of it.
    public class ToMainPresentationHint : MvxPresentationHint
    {
    }

    // Clears the back stack of the current host.
    public class ClearHistoryPresentationHint : MvxPresentationHint
    {
    }

    // Finishes the current task (the host activity with its screens).
    public class FinishTaskPresentationHint : MvxPresentationHint
    {
    }

    // Goes back in the stack to the screen of the given view model, or one step when none is given.
    public class ToBackStackPresentationHint : MvxPresentationHint
    {
        public ToBackStackPresentationHint(Func<IMvxViewModel, bool> containsViewModel = null)
        {
            ContainsViewModel = containsViewModel;
        }

        public Func<IMvxViewModel, bool> ContainsViewModel { get; }
    }
}
