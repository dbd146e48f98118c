/*
 * Every basket item gets view type 0 and the same basket row layout, so all rows share one
 * recycler template whatever their content.
 */
using Caldavex.Module.ShoppingList.ViewModels.Elements;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace Caldavex.Module.ShoppingList.Droid.Views.Baskets
{
    /// <inheritdoc />
    public class BasketsTemplateSelector : MvxTemplateSelector<ShoppingBasketCellElement>
    {
        public override int GetItemLayoutId( int fromViewType )
        {
            return Resource.Layout._template_basket_recycler_item;
        }


        protected override int SelectItemViewType( ShoppingBasketCellElement forItemObject )
        {
            return 0;
        }
    }
}
