/*
 * Shows the app's version line and a tappable list built from the view model's buttons.
 * OnViewCreated lets the base finish first, then fills the version text from the package manager
 * and lists each button's Title. A tap is routed back to the button at the same index, so the list
 * order must match ViewModel.Buttons.
 */
using System;
using System.Linq;
using AndroidX.Fragment.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Caldavex.Core;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.AboutApp.ViewModels;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using Object = Java.Lang.Object;
using Uri = Android.Net.Uri;

namespace Caldavex.Module.AboutApp.Droid.Views.Fragments
{
    /// <summary>
    /// О приложении
    /// </summary>
    [Register("AboutAppFragment")]
    public class AboutAppFragment : BaseFragment<AboutAppViewModel>
    {
        protected override int FragmentId => Resource.Layout.about_app_view;
        
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            var textView = view.FindViewById<TextView>(Resource.Id.versionText);
            var listView = view.FindViewById<ListView>(Resource.Id.listView);
            
            // Flags 0 request only the basic package record for this app, which carries
            // VersionName and VersionCode.
            var packageInfo = Context.PackageManager.GetPackageInfo(Context.PackageName, 0);
            // Result is the localized label, the name, then the code in parentheses: name "1.2"
            // and code 15 give "<label> 1.2 (15)".
            textView.Text = $"{Localize.GetText("AboutApp.Version")} {packageInfo.VersionName} ({packageInfo.VersionCode})";
            // Titles are copied into an array once, so later changes to Buttons are not shown in
            // the list.
            listView.Adapter = new ArrayAdapter<string>(Context, global::Android.Resource.Layout.SimpleListItem1, ViewModel.Buttons.Select(x => x.Title).ToArray());
            // Position indexes Buttons directly, relying on row n being the title of button n.
            listView.ItemClick += (sender, args) => ViewModel.Buttons[args.Position].Click();
        }
    }
}
