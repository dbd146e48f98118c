/*
 * Contract shared by the list and map tabs: accept a filter asynchronously and report an Index.
 */
using System.Threading.Tasks;
using Caldavex.Module.Merchants.Models;

namespace Caldavex.Module.Merchants.ViewModels.Interfaces
{
    public interface IMerchantsSubViewModel
    {
        Task SetFilter(MerchantFilterModel filterModel);

        int Index { get; }
    }
}
