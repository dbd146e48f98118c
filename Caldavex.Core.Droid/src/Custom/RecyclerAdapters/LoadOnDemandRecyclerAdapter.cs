/*
 * Extends the recycler adapter with a footer row that shows a progress bar while more items load
 * and an error message when loading fails. When the items source implements ISupportLoadOnDemand,
 * the adapter subscribes to its start, result and end events. A scroll listener added on first
 * attach asks the source to load more near the end of the list. The footer flag adds one row after
 * the real items. Its position equals the base item count, and ItemCount, GetItemViewType,
 * TryGetBottomRecyclerViewHolder and the insert notification all depend on that.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.Listeners;
using Caldavex.Core.Implements;
using Caldavex.Core.Implements.EventArgs;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Caldavex.Core.Droid.Custom.RecyclerAdapters
{
    public class LoadOnDemandRecyclerAdapter : ExtendedRecyclerAdapter
    {
        //Значение не должно перекрывать Getting Holder Types
        private static readonly int VIEW_TYPE_BOTTOM = -1;
        /// <summary>
        /// While true, the footer row exists and ItemCount is one more than the real items. Only
        /// ShowLoadingIndicator sets it and only RemoveLoadingIndicator clears it.
        /// </summary>
        protected bool _isFooterEnabled;

        public LoadOnDemandRecyclerAdapter() : this(MvvmCross.Platforms.Android.Binding.BindingContext.MvxAndroidBindingContextHelpers.Current())
        {
        }

        public LoadOnDemandRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
        }

        /// <summary>
        /// Set on the first attach and never replaced afterwards.
        /// </summary>
        protected RecyclerView RecyclerView { get; private set; }

        public override System.Collections.IEnumerable ItemsSource
        {
            get { return base.ItemsSource; }
            set
            {
                // The getter still returns the old source here, so the old source must be
                // unsubscribed before base.ItemsSource is replaced. Reversing the order would
                // leave the old source hooked and the new one not hooked.
                ChangeSubscribeLoadOnDemand(ItemsSource, false);
                ChangeSubscribeLoadOnDemand(value, true);

                base.ItemsSource = value;
            }
        }

        public override int ItemCount
        {
            get
            {
                if (!_isFooterEnabled)
                    return base.ItemCount;
                // With 10 items and the footer on, this returns 11. Positions 0 to 9 are items and
                // position 10 is the footer.
                return base.ItemCount + 1; //  последний элемент для Подвала
            }
        }

        protected bool TryResolveSupportLoadOnDemand(IEnumerable value, out ISupportLoadOnDemand supportLoadOnDemand)
        {
            // Null, or a source without load-on-demand support, yields false.
            supportLoadOnDemand = value as ISupportLoadOnDemand;

            return supportLoadOnDemand != null;
        }

        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);

            // A later attach keeps the first RecyclerView and adds no further scroll listener.
            if (RecyclerView != null)
                return;

            RecyclerView = recyclerView;

            var loadMoreListener = new RecyclerViewLoadMoreOnScrollListener();
            loadMoreListener.LoadMoreEvent += (s, e) =>
            {
                // The source is looked up when the event fires, so a later ItemsSource replacement
                // is picked up without touching the listener.
                if (!TryResolveSupportLoadOnDemand(ItemsSource, out ISupportLoadOnDemand supportLoadOnDemand))
                    return;

                // ItemCount includes the footer row while it is shown.
                if (ItemCount > 1) //  После поворота MVX почему то неверно подсчитывает ItemCount
                    supportLoadOnDemand.LoadItemsOnDemand();
            };

            RecyclerView.AddOnScrollListener(loadMoreListener);
        }

        /// <summary>
        /// Задействуем loadMoreItem нижний View (прогресс), для отображения прогресса подгрузки данных
        /// </summary>
        protected void ShowLoadingIndicator()
        {
            // Already showing: a new start only clears a previous error, so the progress bar comes
            // back.
            if (_isFooterEnabled)
            {
                //  При условии загрузки данных через LoadItemsOnDemand, TryGetBottomRecyclerViewHolder может вернуть Holder, отображающий ошибку,
                //  При загрузке данных, ошибку необходимо сбросить (см. Google : Loading data on demand)
                if (TryGetBottomRecyclerViewHolder(out BottomRecyclerViewHolder holder))
                    holder.Exception = null;

                //  Прогресс Bar уже включен
                return;
            }

            // The flag is set at once, so ItemCount already counts the footer. The insert
            // notification is posted to run later on the UI thread, outside any layout or scroll
            // callback in progress. If the adapter is not attached yet, nothing is posted.
            _isFooterEnabled = true;
            RecyclerView?.Post(() =>
            {
                //  loadMoreItem имеет индекс 1 после стандартных items (размер ItemCount без учета loadMoreItem)
                NotifyItemInserted(base.ItemCount); //  ItemCount - > т.е. Последний элемент для loadMoreItem
            });
        }

        /// <summary>
        /// Скрываем loadMoreItem нижний View (прогресс подгрузки данных)
        /// </summary>
        protected void RemoveLoadingIndicator()
        {
            if (!_isFooterEnabled)
                return;
            _isFooterEnabled = false;

            // A full data-set refresh is used here instead of a removal at one position.
            NotifyDataSetChanged(); // Вызываем перерисовку View при закрытии прогресса (что бы ItemCount -1)
        }

        protected void OnStartLoadOnDemand(object sender, EventArgs e)
        {
            // Fired by the source when a load begins.
            ShowLoadingIndicator();
        }

        protected void OnResultOnDemand(object sender, ResultOnDemandEventArgs e)
        {
            // A result event ends loading without an error, so the footer is removed.
            TrySetExceptionByBottomViewHolder(null, true);
        }

        protected void OnEndLoadOnDemand(object sender, EndLoadOnDemandEventArgs e)
        {
            // On failure the footer stays and the error goes to a visible footer holder. On
            // success the footer is removed.
            TrySetExceptionByBottomViewHolder(e.Value, !e.HasException);
        }


        protected void TrySetExceptionByBottomViewHolder(Exception ex, bool removeLoadingIndicator)
        {
            // With no source there is nothing to update.
            if (ItemsSource == null)
            {
                return;
            }

            //Indicator может быть уже отключен при вызове из OnResultOnDemand или OnEndLoadOnDemand
            if (!_isFooterEnabled)
            {
                // Nothing to update once the footer is already off.
                return;
            }

            //BottomViewHolder может не существовать (не входит в видимую область RecyclerView),
            //следовательно его тригер для визуализации ошибки будет вызван при создании 
            //(см. OnBindViewHolder в LoadMoreRecyclerAdapter)
            if (ex != null && TryGetBottomRecyclerViewHolder(out BottomRecyclerViewHolder holder))
                holder.Exception = ex;

            // When removal is skipped, the footer row stays in place, showing the error if its
            // holder was visible.
            if (removeLoadingIndicator)
                RemoveLoadingIndicator();

        }

        protected bool TryGetBottomRecyclerViewHolder(out BottomRecyclerViewHolder bottomRecyclerViewHolder)
        {
            // With the footer on, ItemCount - 1 is its position. The as cast yields null if that
            // position holds a regular item or is not laid out.
            bottomRecyclerViewHolder = RecyclerView?.FindViewHolderForAdapterPosition(ItemCount - 1) as BottomRecyclerViewHolder;
            return bottomRecyclerViewHolder != null;
        }

        /// <summary>
        /// Базовый класс возвращает элемент выполняя проверку на соответствие BottomLoader
        /// Для приведения позиций отображаемых элементов к фактическим, используем
        /// пользовательский GetItemPosition
        /// </summary>
        public override object GetItem(int position)
        {
            try
            {
                // Any exception from the base lookup, for example at the footer position, returns
                // null instead of propagating.
                return base.GetItem(GetItemPosition(position));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Позволяет приводить запрошенный индекс элемента к фактическому
        /// </summary>
        protected virtual int GetItemPosition(int position)
        {
            // Subclasses can override this to map a displayed position to a different item index.
            // By default it defers to GetActualPosition.
            return GetActualPosition(position);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Only the footer type gets the holder built in code. Every other type goes to the
            // base adapter.
            if (viewType != VIEW_TYPE_BOTTOM)
                return base.OnCreateViewHolder(parent, viewType);

            return OnCreateLoadOnDemandViewHolder(parent, viewType);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The footer binds no item. It only refreshes its progress or error views from the
            // holder's stored exception.
            if (holder.ItemViewType == VIEW_TYPE_BOTTOM)
            {
                OnBindLoadOnDemandViewHolder(holder);
                return;
            }

            // Regular rows are bound with the position mapped through GetActualPosition.
            base.OnBindViewHolder(holder, GetActualPosition(position));
        }

        /// <summary>
        /// GetActualPosition - Актуальная позиция относится к фактическому
        /// местположению нашего метода.
        /// По умолчанию возвращает позицию без изменений.
        /// </summary>
        protected virtual int GetActualPosition(int position)
        {
            // Identity mapping: position 3 stays 3.
            return position ;
        }

        protected RecyclerView.ViewHolder OnCreateLoadOnDemandViewHolder(ViewGroup parent, int viewType)
        {
            // The footer gets its own binding context on the parent's context, sharing the
            // adapter's layout inflater holder.
            var mvxBindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);

            return new BottomRecyclerViewHolder(parent.Context, mvxBindingContext);
        }

        protected virtual void OnBindLoadOnDemandViewHolder(RecyclerView.ViewHolder holder)
        {
            // Any other holder type is ignored.
            if (holder is BottomRecyclerViewHolder bottomHolder)
            {
                bottomHolder.UpdateState();
            }
        }

        public override int GetItemViewType(int position)
        {
            // A position equal to the real item count is the footer slot, so with 10 items
            // position 10 is the footer. The flag needs no check here, because ItemCount never
            // reaches that position while the footer is off.
            return (position == base.ItemCount) ? VIEW_TYPE_BOTTOM :
                                             base.GetItemViewType(position);
        }


        /// <summary>
        /// В этом варианте мы подписываемся на события обработки подгрузки данных
        /// StartLoadOnDemand   - включаем отображение загрузки
        /// EndLoadOnDemand     - выключаем отображение загрузки и отображаем ошибку при неудаче
        /// (выключает обработчик при замене value на null) 
        ///ResultOnDemand - Event сработает лишь при непустом положительном результате запроса, но пустым ответе от сервера
        /// </summary>
        protected void ChangeSubscribeLoadOnDemand(IEnumerable value, bool subscrube)
        {
            // Null or an unsupported source is skipped, whether subscribing or unsubscribing.
            if (!TryResolveSupportLoadOnDemand(value, out ISupportLoadOnDemand supportLoadOnDemand))
                return;

            if (subscrube)
            {
                // The handlers are instance methods, so the matching removals below detach exactly
                // these subscriptions.
                supportLoadOnDemand.StartLoadOnDemand += OnStartLoadOnDemand;
                supportLoadOnDemand.EndLoadOnDemand += OnEndLoadOnDemand;
                supportLoadOnDemand.ResultOnDemand += OnResultOnDemand;
            }
            else
            {
                supportLoadOnDemand.StartLoadOnDemand -= OnStartLoadOnDemand;
                supportLoadOnDemand.EndLoadOnDemand -= OnEndLoadOnDemand;
                supportLoadOnDemand.ResultOnDemand -= OnResultOnDemand;
            }
        }

        /// <summary>
        /// Footer row built in code: a centered RelativeLayout holding a progress bar and a
        /// two-line text view in the same spot, with only one of them visible at a time.
        /// </summary>
        protected class BottomRecyclerViewHolder : MvxRecyclerViewHolder
        {
            /// <summary>
            /// Last error assigned to this holder. Null means loading is in progress.
            /// </summary>
            private Exception _exception;

            public BottomRecyclerViewHolder(Android.Content.Context context, IMvxAndroidBindingContext bindingContext)
                : base(new Android.Widget.RelativeLayout(context), bindingContext)
            {
                var itemRootView = (Android.Widget.RelativeLayout)base.ItemView;
                itemRootView.SetGravity(GravityFlags.Center);

                // Row height comes from a dimension resource and is truncated to whole pixels.
                var height = (int)base.ItemView.Context.Resources.GetDimension(Resource.Dimension.recycler_empty_view_bottom_height);
                itemRootView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                                                                                height);

                ProgressBar = Helpers.ViewFactory.CreateLoadingProgressBar(base.ItemView.Context);
                var progressBarLayoutParams = new Android.Widget.RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                                                                                                ViewGroup.LayoutParams.MatchParent);
                progressBarLayoutParams.AddRule(LayoutRules.CenterInParent);
                ((View)ProgressBar).LayoutParameters = progressBarLayoutParams;

                TextView = new TextView(base.ItemView.Context);
                // Error text is limited to two lines.
                TextView.SetLines(2);
                TextView.Gravity = GravityFlags.Center;
                var textViewLayoutParams = new Android.Widget.RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                                                                                            ViewGroup.LayoutParams.MatchParent);
                textViewLayoutParams.AddRule(LayoutRules.CenterInParent);
                ((View)TextView).LayoutParameters = textViewLayoutParams;
                ((View)TextView).Visibility = ViewStates.Gone;

                itemRootView.AddView(ProgressBar);
                itemRootView.AddView(TextView);

                // A placeholder view model gives the holder a non-null data context, since the
                // footer has no item to bind.
                DataContext = new MvxNullViewModel();
            }

            public Android.Widget.ProgressBar ProgressBar { get; }
            public Android.Widget.TextView TextView { get; }

            /// <summary>
            /// True when an exception is set.
            /// </summary>
            public bool HasException => Exception != null;

            public Exception Exception
            {
                get => _exception;
                // Assigning a value updates the views immediately through SetException.
                set => SetException(value);
            }

            /// <summary>
            /// Reapplies the stored exception to the views when the holder is bound again.
            /// </summary>
            public void UpdateState()
            {
                SetException(Exception);
            }

            protected void SetException(Exception value)
            {
                _exception = value;

                // This local flag is true when value is null. Then the progress bar is visible and
                // the text hidden; otherwise the progress bar is hidden and the text shows the
                // error.
                var hasException = value == null;

                ((View)ProgressBar).Visibility = hasException ? ViewStates.Visible : ViewStates.Gone;
                ((View)TextView).Visibility = hasException ? ViewStates.Gone : ViewStates.Visible;

                // The text is cleared while loading and set to the exception's message otherwise.
                TextView.Text = hasException ? null : value.Message;
            }
        }
    }
}
