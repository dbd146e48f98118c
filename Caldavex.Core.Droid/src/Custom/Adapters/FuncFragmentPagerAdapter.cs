/*
 * Fragment pager adapter that gets its page count, its fragments and its titles from delegates
 * supplied by the caller.
 */
using System;
using Android.OS;
using AndroidX.Fragment.App;
using Java.Lang;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Caldavex.Core.Droid.Custom.Adapters
{
    public class FuncFragmentPagerAdapter : FragmentPagerAdapter
    {
        private readonly Func<int>? getCount;
        private readonly Func<int, Fragment?>? getItemAction;
        private readonly Func<int, string>? getTitle;

        public FuncFragmentPagerAdapter(
            FragmentManager fragmentManager,
            Func<int, Fragment>? getItemAction,
            Func<int>? getCount = null,
            Func<int, string>? getTitle = null)
            : base(fragmentManager)
        {
            // Missing delegates are replaced with defaults: no fragment, zero pages and empty
            // titles, so without a count delegate the pager shows nothing.
            this.getItemAction = getItemAction ?? (position => null);
            this.getCount = getCount ?? (() => 0);
            this.getTitle = getTitle ?? (position => string.Empty);
        }

        public override int Count => getCount.Invoke();

        public override Fragment GetItem(int position) => getItemAction?.Invoke(position);

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            // The title delegate's string is wrapped in a Java string because the pager expects a
            // char sequence.
            return new Java.Lang.String(getTitle.Invoke(position));
        }

    }
}
