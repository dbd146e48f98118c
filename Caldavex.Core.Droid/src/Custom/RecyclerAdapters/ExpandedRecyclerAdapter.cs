/*
 * Keeps at most one row of an MvvmCross recycler list expanded at a time, on top of
 * ExtendedRecyclerAdapter. Each holder's item view tap calls back into OnChangeExpandState. That
 * method records the tapped position, rebinds the previously expanded row and the tapped row, and
 * scrolls to the tapped row. On every bind, the adapter finds the row's expandable child view
 * through ExpandedViewIdFunc and shows it only for the recorded position. The adapter owns the
 * expanded position; holders hold no state of their own.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Core.Droid.Custom.RecyclerAdapters
{
    public class ExpandedRecyclerAdapter : ExtendedRecyclerAdapter
    {
        /// <summary>
        /// Used only to scroll to the tapped row; the JNI constructor never assigns it.
        /// </summary>
        private readonly RecyclerView recyclerView;
        /// <summary>
        /// Null until a row is first expanded; collapsing stores -1 instead of null.
        /// </summary>
        private int? expandedPosition = null;

        public ExpandedRecyclerAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public ExpandedRecyclerAdapter(RecyclerView recyclerView, IMvxAndroidBindingContext bindingContext)
            : base(bindingContext)
        {
            this.recyclerView = recyclerView;
        }

        /// <summary>
        /// Reports -1 while no row has been recorded.
        /// </summary>
        public int ExpandedPosition => expandedPosition ?? -1;

        /// <summary>
        /// Maps a holder to the resource id of its expandable child view; while unset, no view is
        /// ever shown or hidden.
        /// </summary>
        public Func<RecyclerView.ViewHolder, int> ExpandedViewIdFunc { get; set; }

        /// <summary>
        /// Sealed, so subclasses customise holders through GetExpandedRecyclerViewHolder. These
        /// holders are not ExtendedViewHolder instances, so the base ItemSelected event is not
        /// raised for them.
        /// </summary>
        public override sealed RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            MvxAndroidBindingContext bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            ExpandedRecyclerViewHolder viewHolder = GetExpandedRecyclerViewHolder(
                InflateViewForHolder(parent, viewType, bindingContext)
                , bindingContext
                , OnChangeExpandState);
            viewHolder.Click += OnItemViewClick;
            viewHolder.LongClick += OnItemViewLongClick;

            return viewHolder;
        }

        protected virtual ExpandedRecyclerViewHolder GetExpandedRecyclerViewHolder(
            View itemView,
            IMvxAndroidBindingContext context,
            Action<object, int> onChangeExpandStateFunc)
        {
            return new ExpandedRecyclerViewHolder(itemView, context, onChangeExpandStateFunc);
        }

        /// <summary>
        /// RecyclerView reuses row views, so visibility is set again on every bind after the base
        /// binds the data context. Otherwise a recycled row would keep another row's expanded
        /// state.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            base.OnBindViewHolder(holder, position);

            View expandView = GetExpandView(holder, position);
            if (expandView != null)
            {
                expandView.Visibility = IsExpandedPosition(position) ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        /// <summary>
        /// Null never equals a position, and -1 matches no real row.
        /// </summary>
        public bool IsExpandedPosition(int position) => position == expandedPosition;

        protected virtual View GetExpandView(RecyclerView.ViewHolder holder, int position)
        {
            if (ExpandedViewIdFunc == null)
            {
                return null;
            }

            int viewId = ExpandedViewIdFunc(holder);
            return holder.ItemView.FindViewById(viewId);
        }

        /// <summary>
        /// Example: row 3 is expanded and row 5 is tapped, so row 3 is rebound, 5 is recorded, the
        /// list scrolls to 5 and row 5 is rebound. Tapping 5 again stores -1, which collapses it.
        /// </summary>
        protected virtual void OnChangeExpandState(object dataContext, int position)
        {
            if (expandedPosition != null)
            {
                int lastExpandedPosition = ExpandedPosition;
                NotifyItemChanged(lastExpandedPosition);
            }

            bool exPosition = IsExpandedPosition(position);
            expandedPosition = exPosition ? -1 : position;

            this.recyclerView.SmoothScrollToPosition(position);

            NotifyItemChanged(position);
        }

        /// <summary>
        /// Holder that reports taps on its item view, with the bound item and its position, to the
        /// adapter's expand callback.
        /// </summary>
        public class ExpandedRecyclerViewHolder : MvxRecyclerViewHolder
        {
            private readonly Action<object, int> onChangeExpandStateFunc;

            public ExpandedRecyclerViewHolder(View itemView, IMvxAndroidBindingContext context, Action<object, int> onChangeExpandStateFunc)
                : base(itemView, context)
            {
                this.onChangeExpandStateFunc = onChangeExpandStateFunc;

                // Runs alongside the holder's own Click event, which the adapter wires to the
                // MvvmCross item commands.
                ItemView.Click += OnItemViewOnExpandClick;
            }

            public IMvxCommand ExpandClickCommand { get; set; }

            /// <summary>
            /// Subclasses return false to make a row ignore taps for expansion.
            /// </summary>
            protected virtual bool CanExpandView => true;

            protected void OnItemViewOnExpandClick(object sender, EventArgs args)
            {
                if (!CanExpandView)
                {
                    return;
                }

                // LayoutPosition is the row's position as currently laid out, which is what the
                // adapter compares against on bind.
                this.onChangeExpandStateFunc?.Invoke(DataContext, LayoutPosition);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && ItemView != null)
                {
                    ItemView.Click -= OnItemViewOnExpandClick;
                }

                base.Dispose(disposing);
            }
        }
    }
}
