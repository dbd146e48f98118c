using Android.Content;
using AndroidX.RecyclerView.Widget;

namespace Caldavex.Core.Droid.Custom.RecyclerDecorations
{
    /// <summary>
    /// A divider line between the rows of a vertical list.
    /// </summary>
    public class SimpleDividerItemDecoration : DividerItemDecoration
    {
        public SimpleDividerItemDecoration(Context context) : base(context, Vertical)
        {
        }
    }
}
