using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace Caldavex.Core.Droid.Views
{
    public partial class BaseQuestionaryFragment
    {
        private partial class QuestionaryListAdapter
        {
            private abstract partial class QuestionViewHolder
            {
                protected QuestionViewHolder(View itemView) : base(itemView)
                {
                    _icon = itemView.FindViewById<ImageView>(Resource.Id.question_icon_view);
                    _name = itemView.FindViewById<TextView>(Resource.Id.question_name_view);
                }
            }
        }
    }
}
