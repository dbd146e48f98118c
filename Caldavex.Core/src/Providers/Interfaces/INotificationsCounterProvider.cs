
namespace Caldavex.Core.Providers.Interfaces
{
    /// <summary>
    /// Each change moves the counter by exactly one and then refreshes the display.
    /// </summary>
    public interface INotificationsCounterProvider
    {
        /// <summary>
        /// Увеличет на 1 и обновить счетчик.
        /// </summary>
        void IncreaseAndUpdateCount();

        /// <summary>
        /// Уменьшить на 1 и обновить счетчик.
        /// </summary>
        void DecreaseAndUpdateCount();

        /// <summary>
        /// Обновить счётчик.
        /// </summary>
        void UpdateCount();
    }
}
