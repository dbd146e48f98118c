/*
 * Carries the exception from an on-demand load, or null on success; HasException reports which.
 */
using System;
using MvvmCross.Base;

namespace Caldavex.Core.Implements.EventArgs
{
    public class EndLoadOnDemandEventArgs : MvxValueEventArgs<Exception>
    {
        public EndLoadOnDemandEventArgs(Exception exception) : base(exception)
        {
        }

        public bool HasException => Value != null;
    }
}
