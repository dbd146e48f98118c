/*
 * A RecyclerEmptyView whose XML inflation constructors supply a LoadOnDemandRecyclerAdapter
 * instead of the base default; the JNI handle constructor passes no adapter.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;

namespace Caldavex.Core.Droid.Custom.Views.RecyclerViews
{
    [Register("caldavex.ui.android.LoadOnDemandRecyclerView")]
    public class LoadOnDemandRecyclerView : RecyclerEmptyView
    {
        public LoadOnDemandRecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference,
            transfer)
        {
        }

        /// <summary>
        /// Each inflation creates its own adapter instance, so two lists never share one.
        /// </summary>
        public LoadOnDemandRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs, 0,
            new LoadOnDemandRecyclerAdapter())
        {
        }

        public LoadOnDemandRecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs,
            defStyle, new LoadOnDemandRecyclerAdapter())
        {
        }
    }
}
