using System.Threading.Tasks;
using Caldavex.Core.Implements;
using Caldavex.Core.ViewModels.Interfaces;
using System;
using System.Collections.Generic;

namespace Caldavex.Core.ViewModels.Base
{
    /// <summary>
    /// Базовая модель для загрузускаемых страничек (LoadOnDemand)
    /// </summary>
    /// <typeparam name="TItem"></typeparam>
    public abstract class BasePageCollectionViewModel<TItem> : BaseCollectionViewModel<TItem>, IBasePageCollectionViewModel<TItem>
    {
        /// <summary>
        /// Null means the total is not yet known, which allows loading more.
        /// </summary>
        public abstract int? TotalCount { get; set; }

        /// <summary>
        /// Количество элементов на данный момент
        /// </summary>
        protected int CurrentCount => IsRefreshing ?  0 : Items?.Count ?? 0;

        /// <summary>
        /// Можно ли загружать еще элементы
        /// </summary>
        /// <returns></returns>
        protected bool CanLoadOnDemand() => TotalCount == null || CurrentCount < TotalCount;

        /// <inheritdoc />
        protected override Task DoRefreshCommand()
        {
            // The total is cleared before reloading so paging is allowed again until the server
            // reports a new total.
            TotalCount = default;
            return base.DoRefreshCommand();
        }

        protected override void SetItems(IList<TItem> newItems)
        {
            // Отменяем предыдущую загрузку элементов при загрузке новой страницы
            (Items as ISupportLoadOnDemand)?.CancelLoadItemsOnDemand();

            var comparison = PageComparison;
            // A null list gives an empty collection that still loads further pages on demand.
            var items = newItems is null
                ? new LoadOnDemandObservableCollection<TItem>(LoadOnDemandItems, comparison)
                : new LoadOnDemandObservableCollection<TItem>(newItems, LoadOnDemandItems, comparison);

            // The check is passed as a delegate, so it is evaluated at each load request against
            // the current count.
            items.CanLoadOnDemand = CanLoadOnDemand;

            Items = items;
        }

        protected virtual Comparison<TItem> PageComparison { get; }
    }
}
