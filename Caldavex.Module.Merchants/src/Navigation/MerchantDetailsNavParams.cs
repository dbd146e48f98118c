using Caldavex.Module.Merchants.ViewModels;

namespace Caldavex.Module.Merchants.Navigation
{
    /// <summary>
    /// Параметры навигации для перехода на страницу детальной информации о партнере
    /// </summary>
    public class MerchantDetailsNavParams
    {
        /// <summary>
        /// Модель данных о партнере
        /// </summary>
        public MerchantViewModel Merchant { get; set; }
    }
}
