namespace Caldavex.Module.Merchants.ViewModels.Elements
{
    using Core.Platform.Map;
    using Core.Platform.Map.Models;

    /// <summary>
    /// Метка для отображения партнеров на карте
    /// </summary>
    public class GeoAnnotationElement : GeoAnnotation
    {
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        /// <param name="coordinate">геолокация метки</param>
        public GeoAnnotationElement(GeoCoordinate coordinate) : base(coordinate)
        {
        }

        /// <summary>
        /// Данных метки
        /// </summary>
        public MerchantViewModel DataContext
        {
            // Returns null when the base data context is not a MerchantViewModel.
            get => base.DataContext as MerchantViewModel;
            set => base.DataContext = value;
        }
    }
}
