/*
 * Adds the merchants feature to the app: the class attribute puts a menu entry for the merchants
 * page into the menu, and Load registers the merchants configurator with the IoC container.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.Configs;
using Caldavex.Core.Modules;
using Caldavex.Core.ViewModels.Attributes;
using Caldavex.Module.Merchants.Configs;
using Caldavex.Module.Merchants.ViewModels;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Plugin;

namespace Caldavex.Module.Merchants
{
    [Preserve(AllMembers = true)]
    [BindViewModelForMenu(
        titleKey: nameof(BaseMerchantsViewModel) + "." + nameof(BaseMerchantsViewModel.Title), 
        typeof(MerchantsPageViewModel), ImageName = "ic_menu_merchants")]
    public class MerchantsModule : ILxModule, IMvxPlugin
    {
        /// <summary>
        /// Выполнение регистраций интерфейсов
        /// </summary>
        public void Load()
        {
            // The configurator is built on the first resolve, and that one instance is reused by
            // every later resolve.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<MerchantsConfigurator, MerchantsConfigurator>();
        }
    }
}
