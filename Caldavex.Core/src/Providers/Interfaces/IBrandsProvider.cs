using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Providers.Interfaces
{
    // Brands of the loyalty programme, loaded once and shared.
    public interface IBrandsProvider : ISmartGatewayProvider<BrandModel>
    {
    }
}
