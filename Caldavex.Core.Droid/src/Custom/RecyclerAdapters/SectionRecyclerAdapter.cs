/*
 * Recycler adapter that reshapes every incoming items source with the
 * ConvertDictionaryToItemsSource extension before the base adapter stores it.
 */
using System.Collections;
using Android.Runtime;
using Caldavex.Core.Droid.Extensions;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Core.Droid.Custom.RecyclerAdapters
{
    public class SectionRecyclerAdapter : MvxRecyclerAdapter
    {
        /// <summary>
        /// Used by the Xamarin runtime when it needs a managed wrapper for an existing Java adapter
        /// object.
        /// </summary>
        public SectionRecyclerAdapter(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public SectionRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
        }


        public SectionRecyclerAdapter()
        {
        }

        protected override void SetItemsSource(IEnumerable value)
        {
             // A null value is handed to the extension too, because extension methods can be
             // called on null.
             base.SetItemsSource(value.ConvertDictionaryToItemsSource());
        }

    }
}
