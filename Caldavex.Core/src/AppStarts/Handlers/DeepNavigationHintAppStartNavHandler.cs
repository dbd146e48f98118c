/*
 * Passes an app-start hint that is a DeepNavigationHint to the MvvmCross navigation service's
 * ChangePresentation and returns that task.
 */
using System.Threading.Tasks;
using Caldavex.Core.Navigation.Hints;
using MvvmCross;
using MvvmCross.Navigation;

namespace Caldavex.Core.AppStarts.Handlers
{
    public class DeepNavigationHintAppStartNavHandler : IAppStartNavHandler
    {
        public Task<bool> TryNavigate(object hint)
        {
            // Any other hint type gives an already completed task with false, and no navigation is
            // attempted.
            if (hint is not DeepNavigationHint pushNotificationHint) {
                return Task.FromResult(false);
            }
            
			return Mvx.IoCProvider.Resolve<IMvxNavigationService>().ChangePresentation(pushNotificationHint);
        }
    }
}
