/*
 * Declares the page that hosts the merchant tabs. It offers commands to switch tabs, open search
 * and show a merchant on the map, plus access to the map tab, list emptiness, and asynchronous
 * filter setting.
 */
using System.Threading.Tasks;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Merchants.Models;
using MvvmCross.Commands;

namespace Caldavex.Module.Merchants.ViewModels.Interfaces
{
    public interface IMerchantsPageViewModel : IBaseTabsHostViewModel
    {
        IMvxCommand<IMerchantsSubViewModel> SelectedViewModelCommand { get; set; }

        IMvxCommand ShowSearchCommand { get; }

        IMvxCommand ShowMerchantOnMapCommand { get; set; }
        
        IMerchantsMapViewModel MapViewModel { get; }
        bool ListViewItemsEmpty { get; }

        Task SetFilter(MerchantFilterModel filter);

        MerchantFilterModel GetFilter();
        
        bool FiltersEnable { get; set; }
    }
}
