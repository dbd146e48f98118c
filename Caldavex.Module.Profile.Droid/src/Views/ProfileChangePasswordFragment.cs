/*
 * Shows the change-password screen as a vertical RecyclerView whose items are bound to the view
 * model's Items collection through a section adapter. The nested template selector renders every
 * item with the password-demand template, so each row shows one password requirement.
 */
using System;
using System.Reflection;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Core.Droid.Custom.TemplateSelectors;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Extensions;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Module.Profile.Droid.Views
{
    [Register("ProfileChangePasswordFragment")]
    public class ProfileChangePasswordFragment : BaseFragment<IProfileNewPasswordViewModel>
    {
        public ProfileChangePasswordFragment() { }
        protected ProfileChangePasswordFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override int FragmentId => Resource.Layout.profile_change_password_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.profile_change_password_recycler_view);

            var layoutManager = new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false);

            recyclerView.SetLayoutManager(layoutManager);
            recyclerView.SetItemAnimator(new DefaultItemAnimator());
            // Declares that the list's own size does not depend on its content, which lets the
            // RecyclerView skip relayout when items change.
            recyclerView.HasFixedSize = true;

            // The adapter builds its item bindings from the fragment's binding context, hence the
            // cast.
            var adapter = new SectionRecyclerAdapter((IMvxAndroidBindingContext)BindingContext)
            {
                ItemTemplateSelector = new ContactsPasswordRecyclerTemplateSelector()
            };

            var set = this.CreateBindingSet<ProfileChangePasswordFragment, IProfileNewPasswordViewModel>();
            // Keeps the adapter's items in sync with the view model's Items.
            set.Bind(adapter).For(v => v.ItemsSource).To(vm => vm.Items);
            set.Apply();

            // Attached after the bindings are applied, so the adapter already has its item source.
            recyclerView.SetAdapter(adapter);
            return view;
        }

        class ContactsPasswordRecyclerTemplateSelector : CellElementRecyclerTemplateSelector
        {
            public override int GetItemLayoutId(int fromViewType)
            {
                // The demand template's layout id doubles as its view type, so it maps to itself;
                // any other value is left to the base selector.
                if (fromViewType == Resource.Layout._template_profile_password_demand_item)
                    return fromViewType;
                return base.GetItemLayoutId(fromViewType);
            }
            protected override int SelectItemViewType(CellElement forItemObject)
            {
                // Every item, whatever its concrete type, gets the password-demand row.
                return Resource.Layout._template_profile_password_demand_item;
            }
        }
    }
}
