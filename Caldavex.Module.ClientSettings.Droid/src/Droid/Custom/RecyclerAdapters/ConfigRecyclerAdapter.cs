/*
 * Wraps the MvvmCross recycler adapter so rows report clicks in two ways. The adapter's ItemClick
 * and ItemLongClick commands receive the row's CellElement. ConfigViewHolder passes position, view
 * and data context to a callback, and the adapter raises that as the ItemSelected event. Every
 * items source is converted before the base adapter stores it.
 */
using System;
using System.Collections;

using Android.Runtime;
using Android.Views;

using AndroidX.RecyclerView.Widget;

using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.ViewModels.Elements;

using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Module.ClientSettings.Custom.RecyclerAdapters
{
    public class ConfigRecyclerAdapter : MvxRecyclerAdapter
    {
        public ConfigRecyclerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ConfigRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
        }

        public ConfigRecyclerAdapter()
        {
        }

        public event EventHandler<SelectedItemEventArgs> ItemSelected;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each holder gets its own binding context, so the click lambdas below read that row's
            // current DataContext, not one captured when the holder was created.
            var itemBindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);

            var viewHolder = new ConfigViewHolder(InflateViewForHolder(parent, viewType, itemBindingContext), itemBindingContext, OnItemSelected);
            // The double cast throws InvalidCastException if the row's DataContext is not a
            // CellElement. A null DataContext reaches the command as null.
            viewHolder.Click += (o, e) => ItemClick?.Execute((CellElement)(object)itemBindingContext.DataContext);
            viewHolder.LongClick += (o, e) => ItemLongClick?.Execute((CellElement)(object)itemBindingContext.DataContext);

            return viewHolder;
        }

        private void OnItemSelected(int position, View view, object dataContext)
        {
            ItemSelected?.Invoke(this, new SelectedItemEventArgs(position, view, dataContext));
        }

        protected override void SetItemsSource(IEnumerable value)
        {
            // Any source, including one set through a binding, goes through
            // ConvertDictionaryToItemsSource first.
            base.SetItemsSource(value.ConvertDictionaryToItemsSource());
        }
    }

    public class SelectedItemEventArgs : EventArgs
    {
        public SelectedItemEventArgs(int position, View view, object dataContext)
        {
            Position = position;
            View = view;
            DataContext = dataContext;
        }

        public int Position { get; }

        public View View { get; }

        public object DataContext { get; }
    }

    public class ConfigViewHolder : MvxRecyclerViewHolder
    {
        private readonly Action<int, View, object> listener;

        public ConfigViewHolder(View itemView, IMvxAndroidBindingContext context, Action<int, View, object> listener) : base(itemView, context)
        {
            this.listener = listener;
            ItemView.Click += ItemView_Click;
        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            // AdapterPosition is RecyclerView.NoPosition (-1) when the holder is no longer bound
            // to a row, so the listener can receive a negative position.
            listener?.Invoke(AdapterPosition, ItemView, DataContext);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches the handler added in the constructor, so clicks stop calling into a
                // disposed holder.
                ItemView.Click -= ItemView_Click;
            }

            base.Dispose(disposing);
        }
    }
}
