/*
 * Loads merchants from the gateway, keeps the full list in memory, and offers an uncached filtered
 * lookup.
 */
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Providers
{
    public class MerchantsProvider : SmartGatewaySingletonProvider<MerchantInfoModel>, IMerchantsProvider
    {
        private IList<MerchantInfoModel> _latestData = null;

        private const string MerchantsKey = "merchants";
        private readonly IGatewayMerchantsService _merchantsService;

        public MerchantsProvider(IGatewayMerchantsService merchantsService)
        {
            _merchantsService = merchantsService;
        }

        protected override async Task<IList<MerchantInfoModel>> LoadData(CancellationToken ct)
        {
            // Refetches only when nothing is cached or the cached list is empty, so a non-empty
            // list stays for this instance's lifetime while an empty reply is retried on the next
            // call.
            if (this._latestData == null || this._latestData.Count == 0)
            {
                // The token goes in through the parameter named context.
                this._latestData = (await this._merchantsService.GetMerchants(context: ct)).ResultModel.Data;
            }

            return this._latestData;
        }

        public async Task<IList<MerchantInfoModel>> GetMerchantsById(Guid? id = null,
                    IEnumerable<int> merchantsIds = null,
                    int? cityId = null,
                    int? from = null,
                    int? count = null,
                    CancellationToken ct = default)
        {
            // Bypasses _latestData: each call queries the service with the given id, merchant ids,
            // city and paging, all of them optional.
            var result = await _merchantsService.GetMerchants(id, merchantsIds,
                    cityId, from, count, ct);

            return result.ResultModel.Data;
        }
    }
}
