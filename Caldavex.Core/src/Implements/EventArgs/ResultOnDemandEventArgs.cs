/*
 * Carries a page returned by an on-demand load; HasData is false when no page came as an IList.
 */
using MvvmCross.Base;
using System.Collections;

namespace Caldavex.Core.Implements.EventArgs
{
    public class ResultOnDemandEventArgs : MvxValueEventArgs<IList>
    {
        public ResultOnDemandEventArgs(IList data) : base(data)
        {
        }

        public bool HasData => Value != null;
    }
}
