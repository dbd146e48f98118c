/*
 * Gateway brand queries: a paged brand list that takes no paging arguments, and a single brand by
 * its Guid id.
 */
using System;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services.Interfaces
{
    public interface IGatewayBrandsService
    {
        Task<ResultWrapper<ResultModelOfPagedViewModelOfBrandModel>> GetBrands(ApiMethodContext context = null);
        Task<ResultWrapper<ResultModelOfBrandModel>> GetBrand(Guid idBrand, ApiMethodContext context = null);
    }
}
