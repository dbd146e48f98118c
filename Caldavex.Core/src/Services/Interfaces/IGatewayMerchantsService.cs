/*
 * Gateway merchant list with every filter optional: a Guid id, merchant ids, a city id, and from
 * and count paging. All of these default to null, and the method runs with CheckAuth false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services.Interfaces
{
    public interface IGatewayMerchantsService
    {
        [Service(CheckAuth = false)]
        Task<ResultWrapper<ResultModelOfPagedViewModelOfMerchantInfoModel>> GetMerchants(Guid? id = null,
						IEnumerable<int> merchantsIds = null, int? cityId = null, int? from = null, int? count = null, ApiMethodContext context = null);
    }
}
