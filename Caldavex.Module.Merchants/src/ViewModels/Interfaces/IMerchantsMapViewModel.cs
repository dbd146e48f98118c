/*
 * Declares the merchant map tab: its annotation items, the current filter, a command that takes an
 * int to show a merchant, and a link back to the hosting page view model.
 */
using System.Collections.Generic;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Merchants.ViewModels.Elements;
using MvvmCross.Commands;
using Caldavex.Module.Merchants.Models;


namespace Caldavex.Module.Merchants.ViewModels.Interfaces
{
    public interface IMerchantsMapViewModel: IBaseViewModel, IMerchantsSubViewModel
    {
        IList<GeoAnnotationElement> Items { get; set; }

        bool ShouldShowAnnotationInfo { get; }
        MerchantFilterModel CurrentFilter { get; set; }
        IMvxCommand<int> ShowMerchantCommand { get; set; }
        MerchantsPageViewModel ParentViewModel { get; }
        MerchantFilterModel GetFilter { get; }
    }
}
