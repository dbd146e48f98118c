/*
 * Declares the merchant list tab as a refreshable, filterable collection of MerchantViewModel
 * items. Text can be searched within a SearchScope after checking whether that search is possible,
 * and cells can be listed per scope. CompleteRefresh is raised when a refresh finishes.
 */
using System.Collections.Generic;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.Merchants.Context;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Merchants.Models;
using System;


namespace Caldavex.Module.Merchants.ViewModels.Interfaces
{
    public interface IMerchantsListViewModel: IBaseCollectionViewModel<MerchantViewModel>, IMerchantsSubViewModel, IRefreshableViewModel
    {
        SearchScopeContext[] ScopesContexts { get; }

        ICollection<MerchantViewModel> SearchBy(string searchText, SearchScope scope);

        bool СanMakeSearchBy(string searchText, SearchScope scope);

        ICollection<CellElement> GetAllElementsBy(SearchScope scope);

        event EventHandler CompleteRefresh;
        MerchantsPageViewModel ParentViewModel { get; }
        MerchantFilterModel GetFilter { get; }
    }
}
