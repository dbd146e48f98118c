/*
 * Gives every product row in a basket the same item layout, with view type 0.
 */
using Caldavex.Module.ShoppingList.ViewModels.Elements;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace Caldavex.Module.ShoppingList.Droid.Views.BasketDetails
{
    public class BasketDetailsTemplateSelector : MvxTemplateSelector<ShoppingItemCellElement>
    {
        public override int GetItemLayoutId(int fromViewType) => Resource.Layout._template_basket_details_item;

        protected override int SelectItemViewType(ShoppingItemCellElement forItemObject) => 0;
    }
}
