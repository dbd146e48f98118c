namespace Caldavex.Module.Merchants.Models
{
    /// <summary>
    /// Модель данных для фильтрации партнеров
    /// </summary>
    public class MerchantFilterModel
    {
        public MerchantFilterModel(string cityName = "", string brandName = "", bool onlyOpened = false)
        {
            CityName = cityName;
            BrandName = brandName;
            OnlyOpened = onlyOpened;
        }

        /// <summary>
        /// Город
        /// </summary>
        public string CityName { get; }

        /// <summary>
        /// Фильтрация по бренду
        /// </summary>
        public string BrandName { get; }

        /// <summary>
        /// Фильтровать только открытые
        /// </summary>
        public bool OnlyOpened { get; set; }

        /// <summary>
        /// Получить HashCode
        /// </summary>
        public override int GetHashCode()
        {
            // OnlyOpened is left out of the hash, matching Equals, which also ignores it.
            return ((BrandName?.GetHashCode() ?? 0) * 397) ^ (CityName?.GetHashCode() ?? 0);
        }

        /// <summary>
        /// Сравнение по значению
        /// </summary>
        public override bool Equals(object obj)
        {
            // Operator == here is reference equality, a shortcut for the same instance.
            if (this == obj)
                return true;

            // Two filters with the same brand and city are equal even when OnlyOpened differs;
            // names are compared case-sensitively.
            return obj is MerchantFilterModel model && (BrandName == model.BrandName && CityName == model.CityName);
        }
    }
}
