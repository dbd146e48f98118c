/*
 * Gets the brand list or one brand by id from the API client. Each call goes through SendApiMethod
 * with the caller's context and its own method name as a label.
 */
using System;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services
{
    public class GatewayBrandsService : BaseService, IGatewayBrandsService
    {
        private const int DefaultExpiresInSeconds = 600;

        public GatewayBrandsService(IAppSettings appSettings, IServiceDecorator serviceDecorator)
            : base(appSettings, serviceDecorator) { }

        /// <summary>
        /// No paging or filter arguments are passed, so the client's defaults decide which brands
        /// come back.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfPagedViewModelOfBrandModel>> GetBrands(
            ApiMethodContext context)
        {
            return SendApiMethod(() =>
                AppSettings.Client.Brands_GetBrandsAsync(),
                context,
                nameof(GetBrands));
        }

        /// <summary>
        /// The brand id is passed to the client call unchanged.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfBrandModel>> GetBrand(Guid idBrand, ApiMethodContext context)
        {
            return SendApiMethod(() =>
                    AppSettings.Client.Brands_GetBrandAsync(idBrand),
                context,
                nameof(GetBrand));
        }
    }
}
