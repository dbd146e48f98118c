/*
 * Forwards a ViewPager's page-selected callbacks to a delegate. The scroll callbacks keep the
 * empty handlers it inherits.
 */
using System;
using AndroidX.ViewPager.Widget;

namespace Caldavex.Core.Droid.Custom.Listeners
{
    public class FuncOnPageChangeListener : ViewPager.SimpleOnPageChangeListener
    {
        private readonly Action<int> onPageSelectedAction;

        public FuncOnPageChangeListener(Action<int> onPageSelectedAction)
        {
            this.onPageSelectedAction = onPageSelectedAction;
        }

        public override void OnPageSelected(int position)
        {
            // A null delegate turns selection into a no-op.
            onPageSelectedAction?.Invoke(position);
        }
    }
}
