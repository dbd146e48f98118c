/*
 * Extends the MvvmCross recycler adapter in two ways. Every holder it creates reports taps through
 * the ItemSelected event, along with the adapter position, the row view and the bound item.
 * Collection change notifications become item-level RecyclerView notifications instead of a full
 * refresh, so insertions, moves, replacements and removals can animate. Holders receive the
 * private OnItemSelected as a callback, and that callback raises the event. Any change that lacks
 * a usable index falls back to refreshing the whole list.
 */
using System;
using System.Collections.Specialized;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Core.Droid.Custom.RecyclerAdapters
{
    public class ExtendedRecyclerAdapter : MvxRecyclerAdapter
    {
        public ExtendedRecyclerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ExtendedRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
        }

        /// <summary>
        /// Raised on each row tap; Position is the holder's AdapterPosition at that moment.
        /// </summary>
        public event EventHandler<SelectedItemEventArgs> ItemSelected;

        /// <summary>
        /// Each holder gets its own binding context built from the parent's context and the
        /// adapter's inflater. Click and LongClick still drive the MvvmCross item commands, while
        /// the passed callback drives ItemSelected.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            MvxAndroidBindingContext bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            ExtendedViewHolder holder = new ExtendedViewHolder(InflateViewForHolder(parent, viewType, bindingContext), bindingContext, OnItemSelected);
            holder.Click += OnItemViewClick;
            holder.LongClick += OnItemViewLongClick;
            return holder;
        }

        private void OnItemSelected(int position, View view, object dataContext)
        {
            ItemSelected?.Invoke(this, new SelectedItemEventArgs(position, view, dataContext));
        }

        /// <summary>
        /// Исправление отображения изменения элементов в списке
        /// </summary>
        public override void NotifyDataSetChanged(NotifyCollectionChangedEventArgs e)
        {
            // Any exception thrown while notifying is caught and ignored, leaving the list as it
            // was last drawn.
            try
            {
                // An index of -1 means the collection did not report where the change happened.
                // Each case then jumps to default for a full refresh.
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        if (e.NewStartingIndex != -1)
                        {
                            // Example: adding 2 items at index 4 reports rows 4 and 5 as inserted.
                            NotifyItemRangeInserted(e.NewStartingIndex, e.NewItems.Count);
                            break;
                        }
                        goto default;
                    case NotifyCollectionChangedAction.Move:
                        if (e.OldStartingIndex != -1 && e.NewStartingIndex != -1)
                        {
                            // Reports each moved item separately. Example: moving 2 items from 1
                            // to 6 reports 1→6 and then 2→7.
                            for (int index = 0; index < e.NewItems.Count; ++index)
                            {
                                int oldPosition = e.OldStartingIndex + index;
                                int newposition = e.NewStartingIndex + index;
                                NotifyItemMoved(oldPosition, newposition);
                            }
                            break;
                        }
                        goto default;
                    case NotifyCollectionChangedAction.Replace:
                        if (e.OldStartingIndex != -1)
                        {
                            // A replace keeps the count, so the old index and old item count
                            // describe the changed range.
                            NotifyItemRangeChanged(e.OldStartingIndex, e.OldItems.Count);
                            break;
                        }
                        goto default;
                    case NotifyCollectionChangedAction.Remove:
                        if (e.OldStartingIndex != -1)
                        {
                            NotifyItemRangeRemoved(e.OldStartingIndex, e.OldItems.Count);
                            break;
                        }
                        goto default;
                    // Reset and any change without a usable index redraw every row.
                    default:
                        NotifyDataSetChanged();
                        break;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Payload of ItemSelected: the tapped row's position, its view and its bound item.
        /// </summary>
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

        /// <summary>
        /// Holder that forwards taps on its item view to the adapter's selection callback.
        /// </summary>
        public class ExtendedViewHolder : MvxRecyclerViewHolder
        {
            private readonly Action<int, View, object> listener;
            public ExtendedViewHolder(View itemView, IMvxAndroidBindingContext context, Action<int, View, object> listener)
                : base(itemView, context)
            {
                this.listener = listener;
                ItemView.Click += ItemView_Click;
            }

            private void ItemView_Click(object sender, EventArgs e)
            {
                this.listener?.Invoke(AdapterPosition, ItemView, DataContext);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // Detaches the handler added in the constructor so the view no longer calls
                    // into this holder.
                    ItemView.Click -= ItemView_Click;
                }

                base.Dispose(disposing);
            }
        }
    }
}
