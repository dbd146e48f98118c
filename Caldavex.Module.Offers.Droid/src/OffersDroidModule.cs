/*
 * Wires the Offers module's Android views into MvvmCross when the plugin loads. Load lazily
 * registers a configurator singleton and then queues three callbacks, each run once its MvvmCross
 * service is available. One maps view models to fragment or activity types, one tells the
 * presenter where and how each view is shown, and one adds two named value converters. Because
 * each callback waits for its service, Load does not depend on the order in which the views
 * container, presentation attribute container and converter registry are set up.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using AndroidX.Core.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.AppBar;
using Google.Android.Material.FloatingActionButton;
using Caldavex.Core.Attributes;
using Caldavex.Core.Droid.Presenters.Interfaces;
using Caldavex.Core.Extensions;
using Caldavex.Core.Modules;
using Caldavex.Module.Offers.Droid.Configs;
using Caldavex.Module.Offers.Droid.Custom;
using Caldavex.Module.Offers.ViewModels;
using Caldavex.Module.Offers.ViewModels.Goods;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin;

using IValueConverter = MvvmCross.Converters.IMvxValueConverter;
using INamedInstanceRegistry = MvvmCross.Base.IMvxNamedInstanceRegistry<MvvmCross.Converters.IMvxValueConverter>;

namespace Caldavex.Module.Offers.Droid
{
  [Caldavex.Core.Attributes.Preserve(AllMembers = true)]
  public class OffersDroidModule : ILxPlatformModule<OffersModule>, IMvxPlugin
  {
    public void InitializeModule(OffersModule module)
    {
    }

    /// <summary>
    /// MvvmCross's plugin loader calls this entry point. It resolves no service directly and only
    /// schedules registrations.
    /// </summary>
    public void Load()
    {
      // With lazy registration the configurator is built on first resolve, not here, so its own
      // dependencies only need to exist by then.
      Mvx.IoCProvider.LazyConstructAndRegisterSingleton<OffersDroidConfigurator, OffersDroidConfigurator>();
      // CallbackWhenRegistered runs the lambda right away if the views container is already
      // registered, and otherwise as soon as it is.
      Mvx.IoCProvider.CallbackWhenRegistered<MvvmCross.Views.IMvxViewsContainer>(container =>
      {
        // Each key is a view model type and each value the Android view that displays it. A view
        // model that is not listed here cannot be matched to a view through this lookup. The core
        // FragmentHostViewModel is mapped to an activity, PersonalOffersActivity, while every
        // other entry maps to a fragment.
        var @collection = new Dictionary<Type, Type>
        {
          { typeof(OfferDetailsRewardViewModel), typeof(Views.OfferDetailsRewardFragment) },
          { typeof(OffersPageViewModel), typeof(OffersViewPagerFragment) },
          { typeof(OffersViewModel), typeof(OffersFragment) },
          { typeof(ActiveOffersViewModel), typeof(ActiveOffersFragment) },
          { typeof(SoonOffersViewModel), typeof(SoonOffersFragment) },
          { typeof(OfferDetailsViewModel), typeof(Views.OfferDetailsFragment) },
          { typeof(PersonalOfferDetailsViewModel), typeof(PersonalOfferDetailsFragment) },
          { typeof(AcceptPersonalOffersViewModel), typeof(Views.Goods.AcceptPersonalFragment) },
          { typeof(ChooseProductsViewModel), typeof(Views.Goods.ChooseProductsFragment) },
          { typeof(FinishProductsViewModel), typeof(Views.Goods.FinishProductsFragment) },
          { typeof(SelectedProductsViewModel), typeof(Views.Goods.SelectedProductsFragment) },
          
          { typeof(Core.Droid.ViewModels.FragmentHostViewModel), typeof(Views.Goods.PersonalOffersActivity) },
          { typeof(PersonalGoodsViewModel), typeof(Views.Goods.PersonalGoodsFragment) }
        };
        // A dictionary cannot hold a key twice, so each view model in this set is added with
        // exactly one view type.
        container.AddAll(@collection);
      });
     
      // These attributes decide where each view is placed. Most entries host a fragment inside the
      // activity of MainMenuFragmentHostViewModel, all with the same FragmentContentId.
      // AddToBackStack = true lets Back return to the previous fragment. The entries for
      // OffersPage, Offers and PersonalGoods leave it unset, so they are shown without adding a
      // back-stack entry.
      Mvx.IoCProvider.CallbackWhenRegistered<IPresentationAttributeContainer>(container =>
      {
        container.Register(typeof(PersonalOfferDetailsViewModel), new MvxFragmentPresentationAttribute
        {
          ActivityHostViewModelType = typeof(Core.Droid.ViewModels.MainMenuFragmentHostViewModel),
          ViewType = typeof(PersonalOfferDetailsFragment),
          FragmentContentId = 1,
          AddToBackStack = true
        });

        container.Register(typeof(OffersPageViewModel), new MvxFragmentPresentationAttribute
        {
          ActivityHostViewModelType = typeof(Core.Droid.ViewModels.MainMenuFragmentHostViewModel),
          ViewType = typeof(OffersViewPagerFragment),
          FragmentContentId = 1

        });

        container.Register(typeof(OffersViewModel), new MvxFragmentPresentationAttribute
        {
          ActivityHostViewModelType = typeof(Core.Droid.ViewModels.MainMenuFragmentHostViewModel),
          ViewType = typeof(OffersFragment),
          FragmentContentId = 1
        });

        container.Register(typeof(DetailDescriptionViewModel), new MvxFragmentPresentationAttribute
        {
          ActivityHostViewModelType = typeof(Core.Droid.ViewModels.MainMenuFragmentHostViewModel),
          ViewType = typeof(Views.DetailDescriptionFragment),
          FragmentContentId = 1,
          AddToBackStack = true
        });

        // The two tab entries use OffersPageViewModel as their host, and OffersViewPagerFragment
        // is its view. ActiveOffers and SoonOffers are placed as tabs, using the tab layout and
        // view pager found by these resource ids inside that host's view.
        container.Register(typeof(ActiveOffersViewModel), new MvxTabLayoutPresentationAttribute
        {
          ActivityHostViewModelType = typeof(OffersPageViewModel),
          ViewType = typeof(ActiveOffersFragment),
          TabLayoutResourceId = Resource.Id.offers_tab_layout,
          ViewPagerResourceId = Resource.Id.offers_view_pager,
        });

        container.Register(typeof(SoonOffersViewModel), new MvxTabLayoutPresentationAttribute
        {
          ActivityHostViewModelType = typeof(OffersPageViewModel),
          ViewType = typeof(SoonOffersFragment),
          TabLayoutResourceId = Resource.Id.offers_tab_layout,
          ViewPagerResourceId = Resource.Id.offers_view_pager,
        });

        // IsCacheableFragment is set only here, so the offer details fragment is the only entry
        // marked as cacheable for the presenter.
        container.Register(typeof(OfferDetailsViewModel), new MvxFragmentPresentationAttribute
        {
          ActivityHostViewModelType = typeof(Core.Droid.ViewModels.MainMenuFragmentHostViewModel),
          ViewType = typeof(Views.OfferDetailsFragment),
          FragmentContentId = 1,
          IsCacheableFragment = true,
          AddToBackStack = true
        });

        container.Register(typeof(OfferDetailsRewardViewModel), new MvxFragmentPresentationAttribute
        {
          ActivityHostViewModelType = typeof(Core.Droid.ViewModels.MainMenuFragmentHostViewModel),
          ViewType = typeof(Views.OfferDetailsRewardFragment),
          FragmentContentId = 1,
          AddToBackStack = true
        });

        container.Register(typeof(AcceptPersonalOffersViewModel), new MvxFragmentPresentationAttribute
        {
          ActivityHostViewModelType = typeof(Core.Droid.ViewModels.MainMenuFragmentHostViewModel),
          ViewType = typeof(Views.Goods.AcceptPersonalFragment),
          FragmentContentId = 1,
          AddToBackStack = true
        });

        container.Register(typeof(ChooseProductsViewModel), new MvxFragmentPresentationAttribute
        {
          ActivityHostViewModelType = typeof(Core.Droid.ViewModels.MainMenuFragmentHostViewModel),
          ViewType = typeof(Views.Goods.ChooseProductsFragment),
          FragmentContentId = 1,
          AddToBackStack = true
        });
        container.Register(typeof(SelectedProductsViewModel), new MvxFragmentPresentationAttribute
        {
          ActivityHostViewModelType = typeof(Core.Droid.ViewModels.MainMenuFragmentHostViewModel),
          ViewType = typeof(Views.Goods.SelectedProductsFragment),
          FragmentContentId = 1,
          AddToBackStack = true
        });
        container.Register(typeof(FinishProductsViewModel), new MvxFragmentPresentationAttribute
        {
          ActivityHostViewModelType = typeof(Core.Droid.ViewModels.MainMenuFragmentHostViewModel),
          ViewType = typeof(Views.Goods.FinishProductsFragment),
          FragmentContentId = 1,
          AddToBackStack = true
        });
        // Like the pager and the offers list, this entry has no AddToBackStack and so uses the
        // attribute's default.
        container.Register(typeof(PersonalGoodsViewModel), new MvxFragmentPresentationAttribute
        {
          ActivityHostViewModelType = typeof(Core.Droid.ViewModels.MainMenuFragmentHostViewModel),
          ViewType = typeof(Views.Goods.PersonalGoodsFragment),
          FragmentContentId = 1
        });
      });
      // Bindings look up converters by these names. AddOrOverwrite replaces any converter already
      // stored under the same name, so whichever registration for a name runs last is the one
      // bindings get.
      Mvx.IoCProvider.CallbackWhenRegistered<MvvmCross.Converters.IMvxValueConverterRegistry>(registry =>
      {
        registry.AddOrOverwrite("DateRangeStringConverter", new DateRangeStringConverter());
        registry.AddOrOverwrite("GoodsBackgroundConverter", new GoodsBackgroundConverter());
      });
    }
  }
}
