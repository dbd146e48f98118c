/*
 * Abstract activity that hosts MvvmCross fragments in a FrameLayout and owns back navigation for
 * them. On creation it initialises Xamarin.Essentials, sets the layout and wires the up button to
 * an action bar or to belsazo_toolbar. It then gives ContentView the id ContentId and binds the
 * title to the view model. A back press passes three stages in order: OnBackPressedInternal lets
 * the last visible fragment, or its view model's cancel command, handle it; otherwise one back
 * stack entry is popped; only with an empty stack does the platform back run.
 * SwitchToBackStackFragment returns to a fragment already on the back stack by tag, or else
 * commits it afresh; the fragment-change hooks are empty for subclasses.
 */
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Widget;
using AndroidX.DrawerLayout.Widget;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Droid.Interfaces;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Droid.Presenters.Interfaces;
using Caldavex.Core.Droid.ViewModels.Interfaces;
using Caldavex.Core.ViewModels.Interfaces;
using AndroidX.Fragment.App;
using Java.Lang;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Presenters.Attributes;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Caldavex.Core.Helpers.Interfaces;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Binding.BindingContext;

namespace Caldavex.Core.Droid.Views
{
    public abstract class BaseFragmentHostActivity<TViewModel>
        : MvxActivity<TViewModel>, IFragmentHostActivity, IMvxAndroidSharedElements
        where TViewModel : class, IFragmentHostViewModel
    {
        private const int NoViewId = 0;
        private const int NoMenuId = 0;

        protected virtual int ViewId => NoViewId;

        protected virtual int MenuId => NoMenuId;

        /// <summary>
        /// Id assigned to ContentView in OnCreate, overwriting any id the layout gave it.
        /// </summary>
        protected virtual int ContentId => 1;

        /// <summary>
        /// Read in OnCreate after SetContentView, so an implementation that looks the view up in
        /// the layout must not return null at that point.
        /// </summary>
        protected abstract FrameLayout ContentView { get; }

        protected virtual bool ForceReplaceFragment => true;

        protected virtual bool HomeButton => true;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Essentials receives the activity and bundle before any of its APIs run, including
            // the permission requests answered in OnRequestPermissionsResult.
            Xamarin.Essentials.Platform.Init(this, bundle);

            if (ViewId != NoViewId)
            {
                SetContentView(ViewId);


                if ((((int)Build.VERSION.SdkInt) >= 21))
                {
                    Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                }
            }


            if (HomeButton)
            {
                if (SupportActionBar == null)
                {
                    var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.belsazo_toolbar);
                    SetSupportActionBar(toolbar);
                }

                var bar = SupportActionBar;
                if (bar != null)
                {
                    bar.SetHomeButtonEnabled(true);
                    bar.SetDisplayHomeAsUpEnabled(true);
                }
            }

            // Done after SetContentView so ContentView can come from the inflated layout.
            ContentView.Id = ContentId;

            Binding();
        }

        protected virtual void Binding()
        {
            this.CreateBinding(this)
                .For(v => v.Title)
                .To<TViewModel>(vm => vm.Title)
                .Apply();
        }

        protected virtual MvxFragment GetLastVisibleFragment() => this.SupportFragmentManager.GetLastVisibleFragment();

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                if (!this.HideKeyboard())
                {
                    OnBackPressed();
                }
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            if (MenuId == NoMenuId)
            {
                return base.OnCreateOptionsMenu(menu);
            }
            else
            {
                MenuInflater.Inflate(MenuId, menu);
                return true;
            }
        }

        /// <summary>
        /// Sealed so subclasses change back behaviour through OnBackPressedInternal without
        /// skipping the back stack step. Example: with two entries and no fragment handling back,
        /// the first press pops one entry, the second pops the other, and the third reaches the
        /// platform default.
        /// </summary>
        public sealed override void OnBackPressed()
        {
            if (OnBackPressedInternal()) return;
            if (!ReturnBackStackImmediate(SupportFragmentManager))
            {
                base.OnBackPressed();
            }
        }

        protected virtual bool OnBackPressedInternal()
        {
            // The IOnBackPressed check comes first, so a fragment can consume back before its view
            // model's cancel command is considered.
            var fragment = GetLastVisibleFragment();

            if (fragment is IOnBackPressed onBackPressed && onBackPressed.BackPressed()) return true;

            // The cancel command runs only when CanExecute allows it, and the keyboard is hidden
            // first. A null fragment fails both checks, so false is returned.
            if (fragment?.ViewModel is ICancelViewModel cancelViewModel
                && cancelViewModel.CancelCommand.CanExecute())
            {
                this.HideKeyboard();
                cancelViewModel.CancelCommand.Execute();
                return true;
            }
            return false;
        }

        public bool ReturnBackStackImmediate(FragmentManager fragmentManager)
        {
            if (fragmentManager.BackStackEntryCount > 0)
            {
                // PopBackStack is asynchronous: the entry leaves when the fragment manager next
                // runs its pending operations, but the press counts as handled now.
                fragmentManager.PopBackStack();
                return true;
            }
            return false;
        }

        public virtual IDictionary<string, View> FetchSharedElementsToAnimate(MvxBasePresentationAttribute attribute, MvxViewModelRequest request)
        {
            // No shared-element transitions by default; subclasses return name-to-view pairs to
            // animate.
            return new Dictionary<string, View>();
        }

        public bool SwitchToBackStackFragment(AndroidX.Fragment.App.Fragment fragment)
        {
            // Without a registered attribute container, or without a fragment presentation
            // attribute for the fragment's type, nothing changes and false is returned.
            if (!Mvx.IoCProvider.TryResolve(out IPresentationAttributeContainer container))
                return false;

            var attributes = container.Resolve(fragment.GetType());

            if (!(attributes is MvxFragmentPresentationAttribute mvxFragmentAttribute))
                return false;

            var fragmentName = fragment.Tag;
            var addToBackStack = mvxFragmentAttribute.AddToBackStack;
            var toId = mvxFragmentAttribute.FragmentContentId;

            FragmentManager manager = SupportFragmentManager;
            var hasFragment = false;

            // Walks the back stack from the top. Each entry whose name differs from the fragment's
            // tag is popped together with everything above it, and the first match stops the walk.
            // Example: stack A, B, C and tag B pops C and stops at B, leaving B shown and
            // returning false. If nothing matches, every entry is queued for popping and the
            // fragment is committed below.
            for (int i = manager.BackStackEntryCount - 1; i >= 0; i--)
            {
                string searchedTag = manager.GetBackStackEntryAt(i).Name;

                if (fragmentName != searchedTag)
                {
                    manager.PopBackStack(searchedTag, FragmentManager.PopBackStackInclusive);

                    continue;
                }

                hasFragment = true;
                break;
            }

            if (hasFragment) return false;

            // Replaces the container named by the attribute's FragmentContentId and records the
            // tag as the back stack entry name, so a later call can find it by that name; true
            // means a new transaction was committed.
            FragmentTransaction transaction = manager.BeginTransaction();
            transaction.Replace(toId, fragment);

            if (addToBackStack)
            {
                transaction.AddToBackStack(fragmentName);
            }

            transaction.Commit();
            return true;
        }

        /// <summary>
        /// The three fragment hooks are empty and get the transaction, fragment and attribute;
        /// subclasses override only the ones they need.
        /// </summary>
        public virtual void OnFragmentChanged(FragmentTransaction ft, AndroidX.Fragment.App.Fragment fragment, MvxFragmentPresentationAttribute attribute)
        {
        }

        public virtual void OnBeforeFragmentChanging(FragmentTransaction ft, AndroidX.Fragment.App.Fragment fragment, MvxFragmentPresentationAttribute attribute)
        {
        }

        public virtual void OnFragmentPopped(FragmentTransaction ft, AndroidX.Fragment.App.Fragment fragment, MvxFragmentPresentationAttribute attribute)
        {
        }

        public bool ClearBackStack()
        {
            return this.SupportFragmentManager.ClearBackStack();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Results go to Essentials first so its pending permission requests can complete, then
            // to the base.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
