/*
 * Picks the row layout for each CellElement: the view type is the layout id that GetTemplateCell
 * gives, and GetItemLayoutId returns that same number as the layout to inflate.
 */
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.ViewModels.Elements;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace Caldavex.Core.Droid.Custom.TemplateSelectors
{
    public class CellElementRecyclerTemplateSelector : MvxTemplateSelector<CellElement>
    {
        public override int GetItemLayoutId(int fromViewType)
        {
            return fromViewType;
        }

        protected override int SelectItemViewType(CellElement forItemObject)
        {
            // An element with no template cell gets view type 0.
            return forItemObject.GetTemplateCell() ?? default(int);
        }
    }
}
