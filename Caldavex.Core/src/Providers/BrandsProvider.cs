/*
 * Supplies the brand list for the SmartGatewaySingletonProvider base: LoadData requests the brands
 * from the gateway service, passing the cancellation token through, and returns the Data of the
 * result model without caching anything itself.
 */
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.PublicApi.SDK;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Providers
{
    public class BrandsProvider : SmartGatewaySingletonProvider<BrandModel>, IBrandsProvider
    {
        private readonly IGatewayBrandsService brandsService;

        public BrandsProvider(IGatewayBrandsService brandsService)
        {
            this.brandsService = brandsService;
        }

        protected override async Task<IList<BrandModel>> LoadData(CancellationToken ct) =>
            (await brandsService.GetBrands(ct)).ResultModel.Data;
    }
}
