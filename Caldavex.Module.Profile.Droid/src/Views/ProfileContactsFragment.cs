/*
 * Shows the profile contacts as a vertical RecyclerView driven by a section adapter. Items are
 * bound to the view model's Items, and a tap runs SelectedItemCommand. The nested template
 * selector gives OAuthCellElement items the social-contact row and leaves every other element to
 * the base CellElement selection.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Core.Droid.Custom.TemplateSelectors;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Extensions;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Module.Profile.Droid.Views
{
    [Register("ProfileContactsFragment")]
    public class ProfileContactsFragment : BaseFragment<IProfileContactsViewModel>
    {
        public ProfileContactsFragment() { }
        protected ProfileContactsFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Layout that must contain profile_contact_recycler_view.
        /// </summary>
        protected override int FragmentId => Resource.Layout.profile_contact_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.profile_contact_recycler_view);

            var layoutManager = new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false);

            recyclerView.SetLayoutManager(layoutManager);
            recyclerView.SetItemAnimator(new DefaultItemAnimator());
            // Declares that the list's size does not change with its content, which saves layout
            // passes on updates.
            recyclerView.HasFixedSize = true;

            // The cast gives the adapter the fragment's Android binding context for building item
            // bindings.
            var adapter = new SectionRecyclerAdapter((IMvxAndroidBindingContext)BindingContext)
            {
                ItemTemplateSelector = new ContactsRecyclerTemplateSelector()
            };

            var set = this.CreateBindingSet<ProfileContactsFragment, IProfileContactsViewModel>();
            set.Bind(adapter).For(v => v.ItemsSource).To(vm => vm.Items);
            // A tapped item is passed to SelectedItemCommand.
            set.Bind(adapter).For(v => v.ItemClick).To(vm => vm.SelectedItemCommand);
            set.Apply();

            // The adapter is set after the bindings are applied.
            recyclerView.SetAdapter(adapter);
            return view;
        }

        private class ContactsRecyclerTemplateSelector : CellElementRecyclerTemplateSelector
        {
            public override int GetItemLayoutId(int fromViewType)
            {
                // The social template's layout id is also its view type, so it is returned
                // unchanged; any other type goes through the base mapping.
                if (fromViewType == Resource.Layout._template_profile_contact_social_item)
                    return fromViewType;
                return base.GetItemLayoutId(fromViewType);
            }
            protected override int SelectItemViewType(CellElement forItemObject)
            {
                // For example, an OAuthCellElement gets the social row, while a plain CellElement
                // falls through to base.SelectItemViewType.
                if (forItemObject is OAuthCellElement)
                    return Resource.Layout._template_profile_contact_social_item;
                return base.SelectItemViewType(forItemObject);
            }
        }
    }
}
