using Caldavex.Core.ViewModels.Interfaces;

namespace Caldavex.Core.Droid.ViewModels.Interfaces
{
    /// <summary>
    /// View model of an activity that hosts the screens shown as fragments in its content.
    /// </summary>
    public interface IFragmentHostViewModel : IBaseViewModel
    {
    }
}
