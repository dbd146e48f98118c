/*
 * Lets MvvmCross navigation accept a view-model request object and adds a blocking generic
 * navigate. Instance requests navigate to their existing view model when one is set, otherwise to
 * their type, and any other request navigates by type. Presentation values, when present, are
 * wrapped in an MvxBundle.
 */
using System.Threading.Tasks;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Caldavex.Core.Extensions
{
    public static class NavigationServiceExtension
    {
        public static async Task Navigate(this IMvxNavigationService navigationService, MvxViewModelRequest request)
        {
            switch (request)
            {
                case null:
                    return;
                case MvxViewModelInstanceRequest mvxRequest:
                {
                    // An instance request with neither an instance nor a type does nothing.
                    if (mvxRequest.ViewModelInstance != null)
                        await navigationService.Navigate(mvxRequest.ViewModelInstance, mvxRequest.PresentationValues != null ? new MvxBundle(mvxRequest.PresentationValues) : null);
                    else if (mvxRequest.ViewModelType != null)
                        await navigationService.Navigate(mvxRequest.ViewModelType, mvxRequest.PresentationValues != null ? new MvxBundle(mvxRequest.PresentationValues) : null);
                    break;
                }

                default:
                    await navigationService.Navigate(request.ViewModelType, request.PresentationValues != null ? new MvxBundle(request.PresentationValues) : null);
                    break;
            }
        }

        public static void NavigateSync<TViewModel>(this IMvxNavigationService navigationService, IMvxBundle presentationBundle = null)
            where TViewModel : IMvxViewModel
        {
            // Wait blocks the calling thread until navigation completes and wraps any failure in
            // an AggregateException.
            navigationService.Navigate<TViewModel>(presentationBundle)
                .Wait();
        }
    }
}
