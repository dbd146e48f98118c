/*
 * Android activity for LocalizationViewModel whose ViewId is the localization_view layout;
 * NoHistory keeps it off the back stack once the user leaves it.
 */
using Android.App;
using Caldavex.Core.ViewModels.Screens;

namespace Caldavex.Core.Droid.Views
{
    [Activity(NoHistory = true)]
    public class LocalizationActivity : BaseActivity<LocalizationViewModel>
    {
        protected override int ViewId => Resource.Layout.localization_view;
    }
}
