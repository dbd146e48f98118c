/*
 * Adapter for the baskets list. It uses BasketsTemplateSelector for row layouts and creates a
 * BasketsRecyclerViewHolder for each row.
 */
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
        /// Rows are basket holders, whose more button opens the copy / rename / delete popup.
        /// </summary>
        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each holder gets its own binding context that shares this adapter's layout inflater
            // holder. The holder's click and long-click events are routed to the adapter's item
            // handlers.
            var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            var holder = new BasketsRecyclerViewHolder(InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
            holder.Click += OnItemViewClick;
            holder.LongClick += OnItemViewLongClick;
            return holder;
        }

        /// <summary>
        /// Binding adds nothing here and only calls the base implementation.
        /// </summary>
        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            base.OnBindViewHolder(holder, position);
        }
    }
}
