/*
 * Shows the personal goods as a vertical list for PersonalGoodsViewModel. SetView builds a
 * LoadOnDemandRecyclerAdapter whose template selector comes from the overridable
 * CreateTemplateSelector. It binds the adapter's items and click command, and the recycler's
 * empty-state properties, to the view model. It then attaches the adapter together with a
 * LinearLayoutManager. The nested selector gives every item the same view type and layout.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Offers.ViewModels.Elements;
using Caldavex.Module.Offers.ViewModels.Goods;
using Caldavex.Module.Offers.ViewModels.Goods.Interfaces;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Caldavex.Module.Offers.Droid.Views.Goods
{
    [Register("PersonalGoodsFragment")]
    public class PersonalGoodsFragment : BaseFragment<PersonalGoodsViewModel>
    {
        protected override int FragmentId => Resource.Layout.personal_goods_list_view;

        /// <summary>
        /// Subclasses can override this to supply another selector; by default every cell uses one
        /// layout.
        /// </summary>
        protected virtual IMvxTemplateSelector CreateTemplateSelector()
        {
            return new OffersTemplateSelector();
        }

        protected override void SetView(View view)
        {
            base.SetView(view);
            var goodsRecycler = view.FindViewById<RecyclerEmptyView>(Resource.Id.personal_goods_recycler_view);

            var goodsRecyclerAdapter = new LoadOnDemandRecyclerAdapter((IMvxAndroidBindingContext)BindingContext)
            {
                ItemTemplateSelector = CreateTemplateSelector()
            };

            var set = this.CreateBindingSet<PersonalGoodsFragment, PersonalGoodsViewModel>();
            set.Bind(goodsRecyclerAdapter).For(vh => vh.ItemsSource).To(vm => vm.Items);
            set.Bind(goodsRecyclerAdapter).For(vh => vh.ItemClick).To(vm => vm.ItemClickCommand);

            set.Bind(goodsRecycler).For(v => v.EmptyDataSetProperties).To(vm => vm.EmptyDataSetProperties);

            // Apply activates the bindings declared on the set; until then the new adapter has no
            // items or click command.
            set.Apply();

            goodsRecycler.SetAdapter(goodsRecyclerAdapter);
            // LinearLayoutManager defaults to vertical orientation, so items form a single column.
            var layoutManager = new LinearLayoutManager(Activity);
            goodsRecycler.SetLayoutManager(layoutManager);
        }

        protected class OffersTemplateSelector : MvxTemplateSelector<IPersonalGoodsCellElement>
        {
            public const int DefaultStyle = 1;

            /// <summary>
            /// Returns the same layout for any view type passed in, so every item shares it
            /// regardless of DefaultStyle.
            /// </summary>
            public override int GetItemLayoutId(int fromViewType)
            {
                return Resource.Layout._template_personal_goods_recycler_item;
            }

            protected override int SelectItemViewType(IPersonalGoodsCellElement forItemObject)
            {
                return DefaultStyle;
            }
        }
    }
}
