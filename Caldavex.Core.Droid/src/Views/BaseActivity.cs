/*
 * Base activity for screens bound to an IBaseViewModel. On creation it sets the layout chosen by
 * ViewId and, on API 21 and later, lets the window draw system bar backgrounds. It then wires the
 * up button to the theme's action bar or to the belsazo_toolbar, and finally binds the activity
 * title to the view model title. Subclasses configure it through ViewId, MenuId and
 * HomeButtonEnabled, and override Binding to add bindings, calling the base to keep the title
 * binding. The up button and the back key both end in an empty OnBackPressed, so neither leaves
 * the screen unless a subclass overrides it.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.View;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.ViewModels;
using MvvmCross.Platforms.Android.Views;
using AndroidX.AppCompat.App;
using Android.Content.PM;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Droid.Extensions;
using MvvmCross.Binding.BindingContext;

namespace Caldavex.Core.Droid.Views
{
    public class BaseActivity<T> : MvxActivity<T>
        where T : class, IBaseViewModel
    {
        /// <summary>
        /// Zero means no resource; Android resource ids are never 0, so a ViewId or MenuId left at
        /// this value skips SetContentView or menu inflation.
        /// </summary>
        protected const int NoViewId = 0;
        protected const int NoMenuId = 0;

        protected virtual int ViewId => NoViewId;

        protected virtual bool HasMenu => true;

        protected virtual int MenuId => NoMenuId;

        protected virtual bool HomeButtonEnabled => true;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            if (ViewId != NoViewId)
            {
                SetContentView(ViewId);
            }

            // DrawsSystemBarBackgrounds exists from API 21, so older devices never get the flag.
            if ((((int)Build.VERSION.SdkInt) >= 21))
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            if (HomeButtonEnabled)
            {
                // A toolbar is looked up only when the theme gives no action bar. It must have the
                // id belsazo_toolbar in the content view set above.
                if (SupportActionBar == null)
                {
                    var toolbar = FindViewById<Toolbar>(Resource.Id.belsazo_toolbar);
                    SetSupportActionBar(toolbar);
                }

                var bar = SupportActionBar;
                if (bar != null)
                {
                    bar.SetHomeButtonEnabled(true);
                    bar.SetDisplayHomeAsUpEnabled(true);
                }
            }

            // Runs last, so the title binding is made after the content view and the action bar
            // exist.
            Binding();
        }

        protected virtual void Binding()
        {
            this.CreateBinding(this)
                .For(v => v.Title)
                .To<T>(vm => vm.Title)
                .Apply();
        }

        /// <summary>
        /// Left empty: the back key and the up button do nothing here, and the activity is not
        /// finished unless a subclass overrides this.
        /// </summary>
        public override void OnBackPressed()
        {
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            var inflater = MenuInflater;
            if (MenuId == NoMenuId)
            {
                return base.OnCreateOptionsMenu(menu);
            }

            inflater.Inflate(MenuId, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                // When HideKeyboard returns true, the tap ends there; otherwise back handling
                // runs. Either way the home item is reported as handled.
                if (!this.HideKeyboard())
                {
                    OnBackPressed();
                }
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
