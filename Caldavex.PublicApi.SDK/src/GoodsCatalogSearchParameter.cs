namespace Caldavex.PublicApi.SDK
{
    public enum GoodsCatalogSearchParameter
    {
    }
}
