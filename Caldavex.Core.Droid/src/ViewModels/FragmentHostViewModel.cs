/*
 * Abstract base view model for fragment hosts, exposing a shared constant FragmentId of 1.
 */
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.Droid.ViewModels.Interfaces;

namespace Caldavex.Core.Droid.ViewModels
{

    public abstract class FragmentHostViewModel : BaseViewModel, IFragmentHostViewModel
    {
        public const int FragmentId = 1;
        protected FragmentHostViewModel()
        {
        }
    }
}
