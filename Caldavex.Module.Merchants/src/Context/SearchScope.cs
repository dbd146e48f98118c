namespace Caldavex.Module.Merchants.Context
{
    /// <summary>
    /// Перечисление, обозначающих область поиска.
    /// </summary>
    public enum SearchScope
    {
        All,
        City,
        Brand,
        None,
        Fetch,
        Cities = City,
        Brands = Brand,
    }
}
