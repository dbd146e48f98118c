using Android.Views;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Module.ShoppingList.Droid.Views.Baskets
{
    public class BasketsRecyclerAdapter : ExtendedRecyclerAdapter
    {
        public BasketsRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            this.ItemTemplateSelector = new BasketsTemplateSelector();
        }

        /// <summary>
        /// Adds nothing to the base bind; the override only passes the call on.
        /// </summary>
        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            base.OnBindViewHolder(holder, position);
        }
    }
}
