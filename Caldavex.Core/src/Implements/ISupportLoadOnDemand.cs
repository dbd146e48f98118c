/*
 * A load-on-demand contract with a start call and a cancel call, and three events for start,
 * result and end.
 */
using System;
using Caldavex.Core.Implements.EventArgs;

namespace Caldavex.Core.Implements
{
    public interface ISupportLoadOnDemand
    {
        event EventHandler StartLoadOnDemand;

        /// <summary>
        /// The result and end events carry their own event-args types; the start event uses plain
        /// EventArgs.
        /// </summary>
        event EventHandler<ResultOnDemandEventArgs> ResultOnDemand;

        event EventHandler<EndLoadOnDemandEventArgs> EndLoadOnDemand;

        void LoadItemsOnDemand();

        void CancelLoadItemsOnDemand();
    }
}
