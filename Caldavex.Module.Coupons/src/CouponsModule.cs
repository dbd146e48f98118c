/*
 * Registers the coupons feature. The class attributes add a menu entry that opens
 * MyCouponsViewModel, titled by a localization key and using a menu icon. Load then places the
 * configurator and both coupon view models into the MvvmCross IoC container, so they can be
 * resolved by their interfaces.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.Modules;
using Caldavex.Core.ViewModels;
using Caldavex.Core.ViewModels.Attributes;
using Caldavex.Module.Coupons.Configs;
using Caldavex.Module.Coupons.ViewModels;
using Caldavex.Module.Coupons.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.IoC;

namespace Caldavex.Module.Coupons
{
    [BindViewModelForMenu("MyCouponsViewModel.Title", typeof(MyCouponsViewModel), ImageName = "ic_menu_my_coupons")]
    [Preserve(AllMembers = true)]
    public class CouponsModule : ILxModule
    {
        public void Load()
        {
            // A lazy singleton gives one shared configurator instance, built on the first resolve.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<CouponsConfigurator, CouponsConfigurator>();

            // RegisterType builds a new view model on each resolve, so screens do not share state.
            Mvx.IoCProvider.RegisterType<IMyCouponDetailsViewModel, MyCouponDetailsViewModel>();
            Mvx.IoCProvider.RegisterType<IMyCouponsViewModel, MyCouponsViewModel>();
        }
    }
}
