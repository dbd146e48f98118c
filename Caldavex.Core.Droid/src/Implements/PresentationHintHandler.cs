/*
 * Connects MvvmCross presentation hints to Android navigation. AddListeners registers one handler
 * for each of six hint types on the presenter. Each handler looks up the current top activity or
 * the navigation service from IoC when it runs, and returns false when the needed service or
 * activity is missing. Back-stack hints need a top activity that implements IFragmentHostActivity.
 * The main-screen and deep-link fallbacks read the main view model type from IViewSettings.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using AndroidX.Fragment.App;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Droid.Interfaces;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.ViewModels.Base;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Presenters;

namespace Caldavex.Core.Droid.Implements
{
    public sealed class PresentationHintHandler
    {
        /// <summary>
        /// Null both when no top activity is registered and when that activity is not a fragment
        /// host.
        /// </summary>
        private static IFragmentHostActivity FragmentActivity => TopActivity as IFragmentHostActivity;

        private static Activity TopActivity
        {
            get
            {
                if (!Mvx.IoCProvider.TryResolve<IMvxAndroidCurrentTopActivity>(out var topActivity))
                {
                    return null;
                }

                return topActivity.Activity;
            }
        }

        private Type MainViewModelType { get; }

        public PresentationHintHandler(Type mainViewModelType)
        {
            MainViewModelType = mainViewModelType;
        }

        public void AddListeners(IMvxAndroidViewPresenter presenter)
        {
            presenter.AddPresentationHintHandler<ClearHistoryPresentationHint>(ToClearHistoryListener);
            presenter.AddPresentationHintHandler<ToBackStackPresentationHint>(ToBackStackPresentationListener);
            presenter.AddPresentationHintHandler<ToMainPresentationHint>(ToMainPresentationListener);
            presenter.AddPresentationHintHandler<FinishTaskPresentationHint>(ToFinishBackStackPresentationListener);
            presenter.AddPresentationHintHandler<PushNotificationHint>(PushNotificationHintListener);
            presenter.AddPresentationHintHandler<DeepNavigationHint>(DeepNavigationHintListener);
        }

        private Task<bool> PushNotificationHintListener(PushNotificationHint hint)
        {
            // Fire-and-forget: the async lambda starts navigation and the handler returns true at
            // once, whatever the outcome. Exceptions are caught inside, because an async void
            // delegate would otherwise let them escape.
            Action navigate = async () =>
           {
               if (Mvx.IoCProvider.TryResolve<IMvxNavigationService>(out IMvxNavigationService navigationService))
               {
                   try
                   {
                       await navigationService.Navigate(hint.GetNavigationScheme());
                   }
                   catch (Exception ex)
                   {
                       App.SendException(ex);
                   }
               }
           };
            navigate();
            return Task.FromResult(true);
        }

        private async Task<bool> DeepNavigationHintListener(DeepNavigationHint hint)
        {
            if (Mvx.IoCProvider.TryResolve<IMvxNavigationService>(out IMvxNavigationService navigationService))
            {
                // Checks CanNavigate first, so an unknown scheme is reported and redirected, not
                // thrown from Navigate.
                var canNavigate = await navigationService.CanNavigate(hint.GetNavigationScheme());
                if (canNavigate)
                {
                    return await navigationService.Navigate(hint.GetNavigationScheme());
                }
                var ex = new System.Exception($"Navigation error: Can't navigate to {hint.GetNavigationScheme()}");
                App.SendException(ex);

                //Navigate to DefaultView (or MainView)
                if (Mvx.IoCProvider.TryResolve(out Caldavex.Core.Settings.Interfaces.IViewSettings viewSettings))
                {
                    await navigationService.Navigate(viewSettings.MainViewModelType);
                }

                // Reports false even after a successful fallback to the main view, so callers know
                // the deep link itself failed.
                return false;
            }
            return false;
        }

        private Task<bool> ToClearHistoryListener(ClearHistoryPresentationHint hint)
        {
            var activity = FragmentActivity;

            if (activity == null)
            {
                return Task.FromResult(false);
            }
            // The result reflects whether the host actually cleared its back stack.
            return Task.FromResult(activity.ClearBackStack());
        }

        private Task<bool> ToMainPresentationListener(ToMainPresentationHint hint)
        {
            var topActivity = TopActivity;
            if (topActivity == null)
            {
                return Task.FromResult(false);
            }

            if (topActivity is IFragmentHostActivity host)
            {
                host.ClearBackStack();
            }

            if (!Mvx.IoCProvider.TryResolve(out Caldavex.Core.Settings.Interfaces.IViewSettings viewSettings) || !Mvx.IoCProvider.TryResolve(out IMvxNavigationService navigationService))
            {
                return Task.FromResult(false);
            }

            // Not awaited: the handler returns true once navigation starts, before the main view
            // model appears.
            navigationService.Navigate(viewSettings.MainViewModelType);

            return Task.FromResult(true);
        }

        private Task<bool> ToFinishBackStackPresentationListener(FinishTaskPresentationHint hint)
        {
            var topActivity = TopActivity;
            if (topActivity == null)
            {
                return Task.FromResult(false);
            }

            // Finishes only the top activity; any activities below it remain.
            topActivity.Finish();
            return Task.FromResult(true);
        }
        private Task<bool> ToBackStackPresentationListener(ToBackStackPresentationHint hint)
        {
            var activity = FragmentActivity;
            if (activity == null)
            {
                return Task.FromResult(false);
            }

            // With no target view model, the whole back stack is cleared, as for ClearHistory.
            if (hint.ContainsViewModel == null)
            {
                return Task.FromResult(activity.ClearBackStack());
            }

            var fragment = activity.SupportFragmentManager.FindFragmentInBackStack(hint.ContainsViewModel);
            if (fragment == null)
            {
                return Task.FromResult(false);
            }

            // Switches to the matching fragment already in the back stack; false if no match
            // exists.
            activity.SwitchToBackStackFragment(fragment);

            return Task.FromResult(true);
        }
    }
}
