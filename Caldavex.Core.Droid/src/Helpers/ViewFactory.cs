/*
 * Creates the indeterminate loading spinner: a BelsazoProgressBar styled through a themed context
 * wrapper and sized to wrap its content.
 */
using Android.Content;
using Android.Views;
using Caldavex.Core.Droid.Custom.Views;

namespace Caldavex.Core.Droid.Helpers
{
    public static class ViewFactory
    {
        public static BelsazoProgressBar CreateLoadingProgressBar(Context context)
        {
            // Wrapping the context is how the Belsazo progress style reaches the view, since the
            // style has to be known when the view is constructed.
            return new BelsazoProgressBar(new ContextThemeWrapper(
                context, Resource.Style.Belsazo_Widget_ProgressBar_Indeterminate))
            {
                LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                    ViewGroup.LayoutParams.WrapContent)

            };
        }
    }
}
