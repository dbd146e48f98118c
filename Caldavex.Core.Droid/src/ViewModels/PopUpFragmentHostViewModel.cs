/*
 * Fragment host view model that adds no members to FragmentHostViewModel.
 */
using Caldavex.Core.ViewModels.Base;

namespace Caldavex.Core.Droid.ViewModels
{
    public class PopUpFragmentHostViewModel : FragmentHostViewModel
    {
    }
}
