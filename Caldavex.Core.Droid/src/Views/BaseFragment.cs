/*
 * Base fragment for IBaseViewModel screens. It inflates a bound layout, sets whether the fragment
 * adds options-menu items, shows or hides the host's support action bar and mirrors the view model
 * title into that bar. OnCreateView replaces the default view with the FragmentId layout when one
 * is set, then calls SetView and Binding in that order, so Binding overrides can rely on what
 * SetView prepared. The host must be an AppCompatActivity, because OnCreateView casts to it
 * without a check.
 */
using Android.OS;
using Android.Views;
using MvvmCross.ViewModels;
using System;
using MvvmCross.Platforms.Android.Views.Fragments;
using AndroidX.AppCompat.App;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Binding.BindingContext;
using Caldavex.Core.ViewModels.Interfaces;

namespace Caldavex.Core.Droid.Views
{
    public class BaseFragment<T>
        : MvxFragment<T>
        where T : class, IBaseViewModel
    {
        protected const int NoFragmentId = 0;
        protected const int NoMenuId = 0;
        /// <summary>
        /// When false, Title still stores values but no longer pushes them to the action bar.
        /// </summary>
        public virtual bool BindTitle { get; set; } = true;

        private string _title;

        protected BaseFragment()
        {
        }

        protected BaseFragment(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual bool HideToolbar => false;

        public virtual string Title
        {
            // The first read caches the view model title. A null title is not cached, so the view
            // model is asked again on the next read; a set value replaces the cache.
            get => _title ??= ViewModel?.Title;
            set
            {
                _title = value;
                if (!BindTitle) return;
                if (Activity is AppCompatActivity appCompatActivity
                    && appCompatActivity.SupportActionBar != null)
                {
                    appCompatActivity.SupportActionBar.Title = value;
                }
            }
        }

        protected virtual int FragmentId => NoFragmentId;

        protected virtual bool HasMenu => true;

        protected virtual int MenuId => NoMenuId;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // HasMenu is applied before the view exists, so the host calls OnCreateOptionsMenu for
            // this fragment only when it is true.
            HasOptionsMenu = HasMenu;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            if (MenuId == NoMenuId)
            {
                base.OnCreateOptionsMenu(menu, inflater);
            }
            else
            {
                inflater.Inflate(MenuId, menu);
            }
        }

        public override global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            if (FragmentId != NoFragmentId)
            {
                // BindingInflate inflates the layout with this fragment's binding context;
                // attachToRoot is false because the fragment manager adds the returned view
                // itself.
                view = this.BindingInflate(FragmentId, container, false);
            }

            var appBar = ((AppCompatActivity)Activity).SupportActionBar;
            // Acts only when the bar disagrees with HideToolbar: with HideToolbar true and the bar
            // showing, it hides; with false and the bar hidden, it shows. A missing bar yields
            // null, which never equals a bool, so nothing happens.
            if (HideToolbar == appBar?.IsShowing)
            {
                if (HideToolbar)
                {
                    appBar.Hide();
                }
                else
                {
                    appBar.Show();
                }
            }

            SetView(view);
            Binding(view);
            return view;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                // Up is sent to the host activity's back handling, so the host decides what going
                // back means.
                Activity.OnBackPressed();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        protected virtual void SetView(global::Android.Views.View view)
        {
        }

        protected virtual void Binding(global::Android.Views.View view)
        {
            // Binding Title goes through the setter above, so the action bar follows the view
            // model title while BindTitle is true.
            this.CreateBinding(this).For(v => v.Title)
                .To<T>(vm => vm.Title)
                .Apply();
        }
    }
}
