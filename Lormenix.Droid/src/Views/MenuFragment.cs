/*
 * Shows the menu for MenuViewModel inside the main menu host's container. OnCreateView wraps the
 * NavigationView in a NavigationViewAdapter and binds the view model's items and click command to
 * it. OnDestroyView disposes that adapter, so each created view gets a fresh one.
 */
using Android.Content.Res;
using Google.Android.Material.Navigation;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Linq.Expressions;
using Android.OS;
using Android.Views;
using Android.Runtime;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Droid.ViewModels;
using Caldavex.Module.Profile.Droid.Views;
using Lormenix.Core.ViewModels;
using sExpression = System.Linq.Expressions.Expression;
using Caldavex.Core.Droid.Custom.Adapters;

namespace Lormenix.Droid.Views
{
    [MvxViewFor(typeof(MenuViewModel))]
    [MvxFragmentPresentation(typeof(MainMenuFragmentHostViewModel), 2131296665)]
    [Register("MenuFragment")]
    public class MenuFragment : BaseFragment<MenuViewModel>
    {
        private NavigationViewAdapter navViewAdapter;

        protected override int FragmentId { get; } = 2131493043;

        public override string Title { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            // A missing or non-NavigationView root returns null without creating an adapter, which
            // the null check in OnDestroyView allows for.
            if (!(base.OnCreateView(inflater, container, savedInstanceState) is NavigationView view))
            {
                return null;
            }

            // With no tint list, the menu icons keep their own colors instead of a shared tint.
            view.ItemIconTintList = null;

            navViewAdapter = new NavigationViewAdapter(view);
            view.SetNavigationItemSelectedListener(navViewAdapter);

            // Both bindings take effect only when Apply runs.
            var set = this.CreateBindingSet<MenuFragment, MenuViewModel>();
            set.Bind(navViewAdapter).For(v => v.MenuItems).To(vm => vm.Items);
            set.Bind(navViewAdapter).For(v => v.SelectedMenuItemCommand).To(vm => vm.ItemClickCommand);
            set.Apply();

            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            if (navViewAdapter is null)
            {
                return;
            }
            navViewAdapter.Dispose();
            // Clearing the field stops a later view from reusing a disposed adapter.
            navViewAdapter = null;
        }
    }
}
