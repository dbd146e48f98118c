/*
 * Fragment host activity with a navigation drawer. It makes sure the MvvmCross setup is
 * initialised before base creation runs, and adds drawer handling to back navigation and to
 * fragment changes. A back press closes an open drawer first. Otherwise, when
 * EmptyFragmentsInBackStack is true, CheckOnMainViewModel decides for the visible fragment's view
 * model before the base back handling runs. Each time the drawer opens, the version update helper
 * is initialised and the current user's data info is refreshed.
 */
using Android.Content;
using Android.OS;
using AndroidX.Core.View;
using AndroidX.DrawerLayout.Widget;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Droid.ViewModels.Interfaces;
using MvvmCross.Base;
using System;
using AndroidX.Fragment.App;
using MvvmCross.Platforms.Android.Core;
using Caldavex.Core.Helpers.Interfaces;
using MvvmCross;
using System.Threading;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.Core;

namespace Caldavex.Core.Droid.Views
{
    public abstract class BaseMenuFragmentHostActivity<TViewModel> : BaseFragmentHostActivity<TViewModel>
        where TViewModel : class, IMenuFragmentHostViewModel
    {
        protected override void OnCreate(Bundle bundle)
        {
            // Runs before base.OnCreate because MvvmCross activity creation relies on an
            // initialised setup.
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext).EnsureInitialized();
            base.OnCreate(bundle);

            NotificationEnableAnalytics.Init();
        }

        protected override void OnStart()
        {
            base.OnStart();

            // The drawer must be available by OnStart; a null drawer makes the subscription a
            // no-op.
            SubscibeToDrawer();
        }

        protected override bool OnBackPressedInternal()
        {
            var drawer = DrawerLayout;
            if (drawer != null && drawer.IsDrawerOpen(GravityCompat.Start))
            {
                drawer.CloseDrawer(GravityCompat.Start);
                return true;
            }
            else if (SupportFragmentManager.EmptyFragmentsInBackStack())
            {
                var fragment = GetLastVisibleFragment();

                // With no visible fragment the base checks are skipped, and the press falls
                // through to the back stack step in OnBackPressed.
                if (fragment == null) return false;

                // True consumes the press; false continues with the base fragment and
                // cancel-command checks.
                if (ViewModel.CheckOnMainViewModel(fragment.ViewModel))
                    return true;
            }
            return base.OnBackPressedInternal();
        }

        protected abstract DrawerLayout DrawerLayout { get; }

        public virtual void OpenDrawer()
        {
            if (DrawerLayout != null)
            {
                DrawerLayout.OpenDrawer(GravityCompat.Start);
            }
        }

        public override void OnBeforeFragmentChanging(FragmentTransaction ft, Fragment fragment, MvvmCross.Platforms.Android.Presenters.Attributes.MvxFragmentPresentationAttribute attribute)
        {
            var drawer = DrawerLayout;
            if (drawer != null && drawer.IsDrawerOpen(GravityCompat.Start))
            {
                // Closing the drawer before the transaction keeps it from staying open over the
                // newly shown fragment.
                drawer.CloseDrawer(GravityCompat.Start);
            }
            base.OnBeforeFragmentChanging(ft, fragment, attribute);
        }

        public virtual void SubscibeToDrawer()
        {
            if (DrawerLayout == null) return;

            // Removing before adding keeps one subscription per handler, even though OnStart runs
            // on every return to the activity.
            DrawerLayout.DrawerOpened -= UpdateAppEvent;
            DrawerLayout.DrawerOpened += UpdateAppEvent;

            DrawerLayout.DrawerOpened -= RegisterUpdateBalanceEvent;
            DrawerLayout.DrawerOpened += RegisterUpdateBalanceEvent;
        }

        protected void UpdateAppEvent(object o, DrawerLayout.DrawerOpenedEventArgs e)
        {
            // Resolve, unlike the TryResolve below, expects IUpdateVersionHelper to be registered.
            Mvx.IoCProvider.Resolve<IUpdateVersionHelper>().Init();
        }

        protected async void RegisterUpdateBalanceEvent(object o, DrawerLayout.DrawerOpenedEventArgs e)
        {
            // The drawer opens without waiting for this update; when no helper is registered,
            // nothing happens.
            if (Mvx.IoCProvider.TryResolve<ICurrentUserDataInfoHelper>(out var currentUserDataInfoHelper))
            {
                await currentUserDataInfoHelper.UpdateDataInfo(CancellationToken.None);
            }
        }
    }
}
