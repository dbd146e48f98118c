using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services
{
    /// <summary>
    /// Wraps the merchant list endpoint; every parameter is optional and passed through unchanged.
    /// </summary>
    public class GatewayMerchantsService : BaseService, IGatewayMerchantsService
    {
        private const int DefaultExpiresInSeconds = 600;

        public GatewayMerchantsService(IAppSettings appSettings, IServiceDecorator serviceDecorator) : base(appSettings, serviceDecorator)
        {
        }

        public Task<ResultWrapper<ResultModelOfPagedViewModelOfMerchantInfoModel>> GetMerchants(Guid? id = default(Guid?),
            IEnumerable<int> merchantsIds = null, int? cityId = default(int?), int? from = default(int?), int? count = default(int?), 
            ApiMethodContext context = null)
        {
            // A null context is passed on to SendApiMethod as it stands.
            return SendApiMethod(() => AppSettings.Client.Merchants_GetMerchantsAsync(id, merchantsIds, cityId, from, count), context);
        }
    }
}
