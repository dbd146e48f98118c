/*
 * Picks the first screen at startup: each start-up navigation handler is offered the launch hint
 * in turn, and the main view model from the view settings opens only if none of them navigated.
 * The returned task is already complete when the method returns.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Caldavex.Core.AppStarts.Handlers;
using Caldavex.Core.Settings.Interfaces;

using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Caldavex.Core
{
    public class BelsazoMvxAppStart : MvxAppStart
    {
        public BelsazoMvxAppStart(IMvxApplication application, IMvxNavigationService navigationService) : base(application, navigationService)
        {
        }

        protected virtual IList<IAppStartNavHandler> GetNavHandlers()
        {
            // Order matters: the push-notification handler is asked before the deep-link hint
            // handler, and overriding this method changes the set or the order.
            return new List<IAppStartNavHandler>()
            {
                new PushNotificationAppStartNavHandler(),
                new DeepNavigationHintAppStartNavHandler()
            };
        }

        protected override Task NavigateToFirstViewModel(object hint = null)
        {
            var handlers = GetNavHandlers();

            foreach (var handler in handlers)
            {
                if (handler.TryNavigate(hint).Result)
                    return Task.FromResult(true);
            }

            var viewSettings = Mvx.IoCProvider.Resolve<IViewSettings>();
            // With no main view model type configured, nothing is navigated to.
            if (viewSettings.MainViewModelType != null)
            {
                if (Mvx.IoCProvider.TryResolve(out IMvxNavigationService ns))
                    ns.Navigate(viewSettings.MainViewModelType);
            }

            return Task.FromResult(true);
        }
    }
}
