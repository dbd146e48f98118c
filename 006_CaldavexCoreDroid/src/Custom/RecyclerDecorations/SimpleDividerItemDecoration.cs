using Android.Content;
using AndroidX.RecyclerView.Widget;

namespace Caldavex.Core.Droid.Custom.RecyclerDecorations
{
    /// <summary>
    /// A plain divider line between the rows of a vertical list, drawn with the theme's list
    /// divider.
    /// </summary>
    public class SimpleDividerItemDecoration : DividerItemDecoration
    {
        public SimpleDividerItemDecoration(Context context) : base(context, Vertical)
        {
        }
    }
}
