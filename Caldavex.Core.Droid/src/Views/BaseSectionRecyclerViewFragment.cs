/*
 * Sets up the recycler view of a sectioned list fragment when its view is created. The subclass
 * returns the RecyclerView from the inflated view, which then gets a vertical linear layout
 * manager, a default item animator and a SectionRecyclerAdapter built on the fragment's binding
 * context. The adapter goes to SetAdapter before it is attached, so a subclass can keep it or
 * configure it first. Overriding TemplateSelector changes which item layout each element gets.
 */
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Core.Droid.Custom.TemplateSelectors;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Core.Droid.Views
{
    public abstract class BaseSectionRecyclerViewFragment<TViewModel> : BaseFragment<TViewModel>
        where TViewModel : class, IBaseViewModel
    {
        protected abstract RecyclerView RecyclerView(View view);

        protected abstract void SetAdapter(MvxRecyclerAdapter adapter);

        /// <summary>
        /// Returns a new selector on each read. It is read once per OnCreateView, so each adapter
        /// gets its own instance.
        /// </summary>
        protected virtual IMvxTemplateSelector TemplateSelector => new CellElementRecyclerTemplateSelector();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            var recyclerView = RecyclerView(view);

            var layoutManager = new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false);
            recyclerView.SetLayoutManager(layoutManager);
            recyclerView.SetItemAnimator(new DefaultItemAnimator());
            // Declares that the RecyclerView's own size does not depend on adapter content, so
            // item changes do not trigger a relayout of the list itself.
            recyclerView.HasFixedSize = true;

            var adapter = new SectionRecyclerAdapter((IMvxAndroidBindingContext)BindingContext)
            {
                ItemTemplateSelector = TemplateSelector
            };

            SetAdapter(adapter);

            recyclerView.SetAdapter(adapter);

            return view;
        }
    }
}
