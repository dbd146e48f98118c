/*
 * An MvxRecyclerView that shows a loader view until an items source exists and an empty-state view
 * once the source turns out empty; both views are added as siblings in the list's parent layout.
 * An adapter data observer is registered on every adapter that is set or swapped, and it calls
 * UpdateEmptyView on insertions, removals and full changes. Setting Visibility, EmptyView,
 * LoaderView or EmptyDataSetProperties also calls it. If no empty or loader view is assigned when
 * the list is attached, default ones are built, placed by parent layout type and stored through
 * the setters.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Droid.Helpers;
using Caldavex.Core.ViewModels.Elements;
using MvvmCross.Binding.Extensions;
using MvvmCross.DroidX.RecyclerView;
using SRecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;

namespace Caldavex.Core.Droid.Custom.Views.RecyclerViews
{
    [Register("caldavex.ui.android.RecyclerEmptyView")]
    public class RecyclerEmptyView : MvxRecyclerView
    {
        EmptyDataSetProperties _emptyDataSetProperties;
        View _emptyView;

        SRecyclerView.AdapterDataObserver _observer;
        View _loaderView;

        public RecyclerEmptyView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public RecyclerEmptyView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RecyclerEmptyView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public RecyclerEmptyView(Context context, IAttributeSet attrs, int defStyle, IMvxRecyclerAdapter adapter) : base(context, attrs, defStyle, adapter)
        {
        }

        public override ViewStates Visibility
        {
            get => base.Visibility;
            set
            {
                base.Visibility = value;
                UpdateEmptyView();
            }
        }

        /// <summary>
        /// Created once and reused, so the instance unregistered from the old adapter is the same
        /// one registered earlier.
        /// </summary>
        public SRecyclerView.AdapterDataObserver Observer => _observer ?? (_observer = new EmptyAdapterDataObserver(this));

        public virtual View EmptyView
        {
            get => _emptyView;
            set
            {
                _emptyView = value;
                UpdateEmptyView();
            }
        }

        public virtual View LoaderView
        {
            get => _loaderView;
            set
            {
                _loaderView = value;
                UpdateEmptyView();
            }
        }

        public override void SetAdapter(SRecyclerView.Adapter adapter)
        {
            // Unregister before the base call, while GetAdapter still returns the old adapter;
            // afterwards it would return the new one.
            GetAdapter()?.UnregisterAdapterDataObserver(Observer);
            base.SetAdapter(adapter);
            adapter?.RegisterAdapterDataObserver(Observer);
            UpdateEmptyView();
        }

        public override void SwapAdapter(SRecyclerView.Adapter adapter, bool removeAndRecycleExistingViews)
        {
            GetAdapter()?.UnregisterAdapterDataObserver(Observer);
            base.SwapAdapter(adapter, removeAndRecycleExistingViews);

            adapter?.RegisterAdapterDataObserver(Observer);
            UpdateEmptyView();
        }

        protected bool HasEmptyView => EmptyView != null;
        protected bool HasLoaderView => LoaderView != null;

        protected virtual void UpdateEmptyView()
        {
            // With no adapter, both views keep their current visibility.
            if (GetAdapter() == null) return;

            var source = ((GetAdapter() as IMvxRecyclerAdapter)?.ItemsSource);

            var count = GetAdapter()?.ItemCount ?? 0;

            // No items source and no items means data has not arrived: the loader shows and the
            // empty view hides. For example, right after inflation the loader is visible. Once
            // ItemsSource is set to an empty list, the loader goes and the empty view appears, and
            // when items arrive both are gone.
            var firstLoaded = source == null && count == 0;

            if (HasLoaderView)
                LoaderView.Visibility = firstLoaded ? ViewStates.Visible : ViewStates.Gone;
            if (HasEmptyView)
            {
                if (firstLoaded)
                    EmptyView.Visibility = ViewStates.Gone;
                else
                {
                    // Requiring both the source and the adapter count to be zero keeps the empty
                    // view hidden whenever the adapter reports any item.
                    var emptyView = source.Count() == 0 && count == 0;
                    EmptyView.Visibility = emptyView ? ViewStates.Visible : ViewStates.Gone;
                }
            }
        }

        public EmptyDataSetProperties EmptyDataSetProperties
        {
            get => _emptyDataSetProperties;
            set
            {
                // The setter only re-evaluates visibility; an empty view already built keeps the
                // data context it was created with.
                _emptyDataSetProperties = value;
                UpdateEmptyView();
            }
        }

        protected virtual View GetOrCreateEmptyDataSetView()
        {
            // Builds a centred TextView with 16 dp margins on each side, wrapped in an
            // MvxFrameView. Subclasses may override this to supply a different view or null.
            var paramsLinear = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
            {
                LeftMargin = (int)Context.DpToPx(16),
                RightMargin = (int)Context.DpToPx(16),
                TopMargin = (int)Context.DpToPx(16),
                BottomMargin = (int)Context.DpToPx(16)
            };
            var textTemplate = new TextView(Context)
            {
                Gravity = GravityFlags.Center,
                LayoutParameters = paramsLinear
            };
            // The binding text binds the TextView's Text to the Title of the data context;
            // MvxNullViewModel stands in when no properties were set.
            var view = new MvxFrameView(Context, textTemplate, "Text Title");

            view.DataContext = (object)EmptyDataSetProperties ?? new MvvmCross.ViewModels.MvxNullViewModel();

            return view;
        }

        protected virtual View GetOrCreateLoaderView()
        {
            return ViewFactory.CreateLoadingProgressBar(Context);
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // Creating a view only when the slot is null stops a view assigned earlier, or made on
            // a previous attach, from being added to the parent again.
            if (EmptyView == null)
            {
                EmptyView = CreateEmptyDataSetView();
            }
            if (LoaderView == null)
            {
                LoaderView = CreateLoaderView();
            }
        }

        void AttachSubView(View view)
        {
            var parent = Parent;
            // Inside a SwipeRefreshLayout, the view is added to the refresh layout's parent
            // instead, beside it.
            parent = (parent as SwipeRefreshLayout)?.Parent ?? parent ;
            
            // Each supported parent gets parameters that centre the view. It is centred in
            // LinearLayout and RelativeLayout, horizontally centred 64 dp from the top in
            // CoordinatorLayout, and constrained to all four parent edges in ConstraintLayout. Any
            // other parent leaves the view unattached, though it is still returned and stored.
            if (parent is LinearLayout linearParent)
            {
                var emptyViewParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
                {
                    Gravity = GravityFlags.Center
                };
                view.LayoutParameters = emptyViewParams;
                linearParent.AddView(view);
            }
            else if (parent is RelativeLayout relativeParent)
            {
                var emptyViewRelative = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                emptyViewRelative.AddRule(Android.Widget.LayoutRules.CenterInParent);
                view.LayoutParameters = emptyViewRelative;
                relativeParent.AddView(view);
            }
            if (parent is CoordinatorLayout coordinatorParent)
            {
                view.LayoutParameters = new CoordinatorLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
                {
                    AnchorGravity = (int)Android.Views.GravityFlags.CenterHorizontal,
                    Gravity = (int)Android.Views.GravityFlags.CenterHorizontal,
                    TopMargin = (int)view.Context.DpToPx(64)
                };
                coordinatorParent.AddView(view);
            }
            if (parent is ConstraintLayout constraintParent)
            {
                view.
                    LayoutParameters = new ConstraintLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                        ViewGroup.LayoutParams.WrapContent)
                    {
                        BottomToBottom =  ConstraintLayout.LayoutParams.ParentId,
                        EndToEnd = ConstraintLayout.LayoutParams.ParentId,
                        StartToStart = ConstraintLayout.LayoutParams.ParentId,
                        TopToTop = ConstraintLayout.LayoutParams.ParentId

                    };
                constraintParent.AddView(view);
            }
        }

        View CreateEmptyDataSetView()
        {
            View view = GetOrCreateEmptyDataSetView();

            // A null from an overriding factory skips attaching. The null is then stored, and
            // HasEmptyView keeps UpdateEmptyView from touching it.
            if (view != null)
                AttachSubView(view);

            return view;
        }

        View CreateLoaderView()
        {
            View view = GetOrCreateLoaderView();

            if (view != null)
                AttachSubView(view);

            return view;
        }


        /// <summary>
        /// Only insertions, removals and full changes trigger a refresh; range changes and moves
        /// leave the item count unchanged.
        /// </summary>
        class EmptyAdapterDataObserver : SRecyclerView.AdapterDataObserver
        {
            readonly RecyclerEmptyView recView;

            public EmptyAdapterDataObserver(RecyclerEmptyView recView)
            {
                this.recView = recView;
            }

            public override void OnItemRangeInserted(int positionStart, int itemCount)
            {
                base.OnItemRangeInserted(positionStart, itemCount);
                recView.UpdateEmptyView();
            }

            public override void OnItemRangeRemoved(int positionStart, int itemCount)
            {
                base.OnItemRangeRemoved(positionStart, itemCount);
                recView.UpdateEmptyView();
            }

            public override void OnChanged()
            {
                base.OnChanged();
                recView.UpdateEmptyView();
            }
        }
    }
}
