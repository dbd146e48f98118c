using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.MerchantsV2.Configs
{
    /// <summary>
    /// Settings for the merchants module. Filters are on by default, and every other flag is off
    /// unless the configuration sets it.
    /// </summary>
    public class MerchantsV2Config : IModuleConfiguration
    {
        public MerchantsV2Config() { }
        /// <summary>
        /// Разрешение на отображение фильтров
        /// </summary>
        public bool FiltersEnable { get; set; } = true;
        /// <summary>
        /// Признак необходимости скрывать названия торговых точек
        /// </summary>
        public bool HideMerchantNames { get; set; }
        /// <summary>
        /// Признак необходимости скрывать названия брендов
        /// </summary>
        public bool HideMerchantBrands { get; set; }
        /// <summary>
        /// Признак необходимости сортировки по позиции
        /// </summary>
        public bool SortByOrder { get; set; }
        /// <summary>
        /// Разрешение на отображение сортировки
        /// </summary>
        public bool SortEnable { get; set; }
    }
}
