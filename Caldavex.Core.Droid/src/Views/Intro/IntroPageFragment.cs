/*
 * Hosts the intro pages in a ViewPager with back and next buttons and an optional tab strip.
 * SetView runs the base setup and recolors the pop-up host behind the fragment from a theme
 * attribute. It also keeps the bottom ConstraintLayout in IntroLayout and wires the buttons to
 * move one page at a time within the range of ViewModel.TabRequests. OnResume then attaches the
 * tab strip to IntroLayout, so it depends on SetView having found that layout first; with one page
 * or none, no strip is shown.
 */
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Screens.Intro;
using MvvmCross.ViewModels;

namespace Caldavex.Core.Droid.Views.Intro
{
    [Register("IntroPageFragment")]
    public class IntroPageFragment : BaseTabsHostFragment<IntroPageViewModel>
    {
        public ConstraintLayout IntroLayout { get; set; }

        protected override int FragmentId => Resource.Layout.intro_viewpager_view;
        protected override int ViewPagerId => Resource.Id.intro_list_viewpager;
        protected override int? TabsId => Resource.Id.intro_list_tabs;
        /// <summary>
        /// Layout inflated for the tab strip in OnResume and placed into IntroLayout.
        /// </summary>
        protected override int? TabsLayoutId => Resource.Layout._merge_intro_tabs;

        protected override void SetView(View view)
        {
            base.SetView(view);
            // Recolors the host on every SetView, before the buttons are wired.
            SetStatusBarColor();
            IntroLayout = view.FindViewById<ConstraintLayout>(Resource.Id.bottom_ConstraintLayout);
            var introBackBtn = view.FindViewById<Button>(Resource.Id.intro_back_button);
            var introNextBtn = view.FindViewById<Button>(Resource.Id.intro_next_button);

            introBackBtn.Click += (o, s) =>
            {
                // Guard for the first page: back on page 0 does nothing.
                if (ViewPager.CurrentItem > 0)
                    ViewPager.CurrentItem -= 1;
            };

            introNextBtn.Click += (o, s) =>
            {
                // Guard for the last page: with 5 requests, next stops at index 4.
                // TabRequests.Count must match the pager's page count for this bound to hold.
                if (ViewPager.CurrentItem < ViewModel.TabRequests.Count - 1)
                    ViewPager.CurrentItem += 1;
            };
        }

        protected void SetStatusBarColor()
        {
            // Acts only when the activity layout contains the pop-up host; otherwise nothing
            // changes.
            var hostLayout = Activity.FindViewById<CoordinatorLayout>(Resource.Id.pop_up_host_layout);
            if (hostLayout != null)
            {
                using (var tv = new global::Android.Util.TypedValue())
                {
                    // Resolves the intro background attribute from the current theme, following
                    // references to the final value.
                    Context.Theme.ResolveAttribute(Resource.Attribute.belsazo_background_intro, tv, true);
                    if (tv != null)
                    {
                        // The resolved data is treated as a packed color. Color.Rgb rebuilds it
                        // without alpha, so the background is opaque; 0x80FF0000 becomes opaque
                        // red 0xFFFF0000.
                        var sRGB = tv.Data;

                        var color = global::Android.Graphics.Color.Rgb
                            (
                                global::Android.Graphics.Color.GetRedComponent(sRGB),
                                global::Android.Graphics.Color.GetGreenComponent(sRGB),
                                global::Android.Graphics.Color.GetBlueComponent(sRGB)
                            );
                        hostLayout.SetBackgroundColor(color);
                    }
                }
            }
        }

        /// <summary>
        /// The tab strip is attached on every resume. The inflated TabLayout is reused through ??=,
        /// and it is added to the layout only while it has no parent.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            // The strip is shown only with more than one page; a single request shows none.
            if (TabsLayoutId.HasValue && IntroLayout != null && ViewModel.TabRequests.Count > 1)
            {
                TabLayout ??= (TabLayout) LayoutInflater.Inflate(TabsLayoutId.Value, IntroLayout, false);
                TabLayout.SetupWithViewPager(ViewPager);
                if (TabLayout.Parent == null)
                    IntroLayout.AddView(TabLayout);
            }
        }
    }
}
