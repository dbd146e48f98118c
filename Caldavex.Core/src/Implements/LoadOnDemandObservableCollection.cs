/*
 * An observable collection that appends pages fetched by a supplied async function when
 * LoadItemsOnDemand is called. Each load raises StartLoadOnDemand, then ResultOnDemand with the
 * raw page, then adds and optionally re-sorts the items, then raises EndLoadOnDemand. A busy flag
 * drops calls made while a load is running. A cancellation token source shared with
 * CancelLoadItemsOnDemand lets a running load be cancelled.
 */
using MvvmCross.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Implements
{
    using Caldavex.Core.Extensions;
    using Caldavex.Core.Implements.EventArgs;
    using System.Collections;

    public class LoadOnDemandObservableCollection<T> : ExtendedObservableCollection<T>, ISupportLoadOnDemand
    {
        protected CancellationTokenSource cancellationTokenSource;
        private bool busyLoading = false;
        private readonly Func<CancellationToken, Task<IList<T>>> loadMoreFunc;

        public event EventHandler<ResultOnDemandEventArgs> ResultOnDemand;

        public event EventHandler StartLoadOnDemand;

        public event EventHandler<EndLoadOnDemandEventArgs> EndLoadOnDemand;

        public LoadOnDemandObservableCollection(Func<CancellationToken, Task<IList<T>>> loadMoreFunc, Comparison<T> pageComparison = null)
        {
            this.loadMoreFunc = loadMoreFunc;
            PageComparison = pageComparison;
        }

        /// <summary>
        /// When pageComparison is given, initial items are ordered by it, matching how later pages
        /// are sorted.
        /// </summary>
        public LoadOnDemandObservableCollection(IEnumerable<T> items, Func<CancellationToken, Task<IList<T>>> loadMoreFunc, Comparison<T> pageComparison = null) : base(pageComparison != null ? items.OrderBy(pageComparison) : items)
        {
            this.loadMoreFunc = loadMoreFunc;
            PageComparison = pageComparison;
        }

        /// <summary>
        /// When null, loading is always allowed.
        /// </summary>
        public Func<bool> CanLoadOnDemand { get; set; }

        public Comparison<T> PageComparison { get; set; }

        public async void LoadItemsOnDemand() => await LoadItemsOnDemandAsync();

        public void CancelLoadItemsOnDemand()
        {
            EndLoadItemsOnDemand();
        }

        /// <summary>
        /// Cancels and releases the current token source, then raises EndLoadOnDemand with the
        /// error, if any.
        /// </summary>
        private void EndLoadItemsOnDemand(Exception ex = null)
        {
            cancellationTokenSource?.Cancel();
            cancellationTokenSource?.Dispose();
            cancellationTokenSource = null;

            EndLoadOnDemand?.Invoke(this, new EndLoadOnDemandEventArgs(ex));
        }

        private async Task LoadItemsOnDemandAsync()
        {
            // A call during a running load returns here without raising any event.
            if (busyLoading)
                return;
            System.Exception ex = null;
            try
            {
                // Returning from inside the try still runs the finally block, so a refused load
                // still raises EndLoadOnDemand.
                if (CanLoadOnDemand != null && !CanLoadOnDemand())
                    return;

                busyLoading = true;

                cancellationTokenSource = new CancellationTokenSource();

                StartLoadOnDemand?.Invoke(this, null);

                var items = await loadMoreFunc(cancellationTokenSource.Token);

                // The cast yields null for a page that is not a non-generic IList.
                ResultOnDemand?.Invoke(this, new ResultOnDemandEventArgs(items as IList));

                if (items != null && items.Count > 0)
                {
                    AddRange(items);
                    // The whole collection is re-sorted, not just the new page.
                    if (PageComparison != null)
                        Sort(PageComparison);
                }
            }
            catch (Exception ex1) when (ex1 is TaskCanceledException || ex1 is OperationCanceledException)
            {
                // After cancellation the finally block still runs, so EndLoadOnDemand is raised
                // with no exception.
                return;
            }
            catch (Exception ex1)
            {
                ex = ex1;
            }
            finally
            {
                busyLoading = false;
                EndLoadItemsOnDemand(ex);
            }
        }
    }
}
