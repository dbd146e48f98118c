/*
 * Wraps an MvvmCross item source with an optional extra row at the start and at the end. ItemCount
 * adds one row for each enabled flag, and GetItemViewType gives the first and last rows reserved
 * negative types. OnCreateViewHolder then asks the subclass hooks for those rows' views, and
 * GetItem shifts positions by one while the header is on. Changing either flag refreshes the whole
 * list, because the count and every position move.
 */
using System;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Core.Droid.Custom.RecyclerAdapters
{
    public abstract class HeaderFooterAdapter : MvxRecyclerAdapter
    {
        /// <summary>
        /// Negative, so header and footer types never equal TypeItem.
        /// </summary>
        private const int TypeHeader = -1;
        private bool withHeader;
        private const int TypeItem = 1;
        private const int TypeFooter = -2;
        private bool withFooter;

        public HeaderFooterAdapter(
            IMvxAndroidBindingContext bindingContext,
            bool withHeader,
            bool withFooter)
            : base(bindingContext)
        {
            this.withHeader = withHeader;
            this.withFooter = withFooter;
        }

        public bool WithHeader
        {
            get => withHeader;
            set
            {
                withHeader = value;
                NotifyDataSetChanged();
            }
        }

        public bool WithFooter
        {
            get => withFooter;
            set
            {
                withFooter = value;
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Example: 5 source items with both flags on gives 7 rows.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                int count = base.ItemCount;
                if (this.withHeader) count++;
                if (this.withFooter) count++;

                return count;
            }
        }

        protected virtual View GetHeaderView(ViewGroup parent, IMvxAndroidBindingContext bindingContext)
        {
            return null;
        }

        /// <summary>
        /// By default the inflater is ignored and plain base inflation is used; subclasses override
        /// this to supply item rows.
        /// </summary>
        protected virtual View GetItemView(LayoutInflater inflanter, int viewType, ViewGroup parent, IMvxAndroidBindingContext bindingContext)
        {
            return base.InflateViewForHolder(parent, viewType, bindingContext);
        }

        protected virtual View GetFooterView(ViewGroup parent, IMvxAndroidBindingContext bindingContext)
        {
            return null;
        }

        /// <summary>
        /// The header is tested first. With 5 items and both flags on, position 0 is the header, 6
        /// is the footer, and 1 to 5 are items. A template selector overrides TypeItem for item
        /// rows.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (this.withHeader && IsPositionHeader(position))
                return TypeHeader;

            if (this.withFooter && IsPositionFooter(position))
                return TypeFooter;

            if(ItemTemplateSelector != null)
            {
                return base.GetItemViewType(position);
            }

            return TypeItem;
        }

        /// <summary>
        /// Position 1 maps to source item 0 while the header is on. Any exception from the base
        /// lookup returns null instead.
        /// </summary>
        public override object GetItem(int position)
        {
            try
            {
                return this.withHeader
                    ? base.GetItem(position - 1)
                    : base.GetItem(position);
            }
            catch(Exception)
            {
                return null;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Carries the adapter's data context, so header and footer views bind to the list's
            // owner rather than to an item.
            MvxAndroidBindingContext bindingContext = new MvxAndroidBindingContext(
                parent.Context, BindingContext.LayoutInflaterHolder, BindingContext.DataContext);

            if (viewType == TypeHeader)
            {
                View headerView = GetHeaderView(parent, BindingContext);
                // With no custom view, the base adapter builds the holder for the negative view
                // type.
                if (headerView == null)
                {
                    return base.OnCreateViewHolder(parent, viewType);
                }

                return new MvxRecyclerViewHolder(headerView, bindingContext);
            }

            if (viewType == TypeFooter)
            {
                View footerView = GetFooterView(parent, BindingContext);
                if (footerView == null)
                {
                    return base.OnCreateViewHolder(parent, viewType);
                }

                return new MvxRecyclerViewHolder(footerView, bindingContext);
            }

            return base.OnCreateViewHolder(parent, viewType);
        }

        /// <summary>
        /// Plain item rows without a template selector go through the GetItemView hook. Header and
        /// footer fallbacks and selector-driven rows use base inflation.
        /// </summary>
        protected override View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
        {
            LayoutInflater layoutInflater = LayoutInflater.From(parent.Context);

            if (viewType != TypeHeader && viewType != TypeFooter && ItemTemplateSelector == null)
            {
                return GetItemView(layoutInflater, viewType, parent, bindingContext);
            }

            return base.InflateViewForHolder(parent, viewType, bindingContext);
        }

        private bool IsPositionHeader(int position)
        {
            return position == 0;
        }

        /// <summary>
        /// Uses the padded ItemCount, so the footer is always the last row shown.
        /// </summary>
        private bool IsPositionFooter(int position)
        {
            return position == ItemCount - 1;
        }
    }
}
