namespace Caldavex.Core.Enums
{
    /// <summary>
	/// Вариант внешнего приложения (телефон/вайбер/скайп/и т.д.).
	/// </summary>
	public enum ExternalApplicationsEnum
    {
        /// <summary>
		/// Телефон - установлен по умолчанию.
		/// </summary>
		Phone,
        /// <summary>
		/// Вайбер.
		/// </summary>
		Viber,
        /// <summary>
		/// Скайп.
		/// </summary>
		Skype,
        /// <summary>
		/// Email-клиент  установлен по умолчанию.
		/// </summary>
		Email,
        /// <summary>
		/// Клиент для СМС-сообщений, установленный по умолчанию.
		/// </summary>
		Message,
		Native,
		Site,
		DeviceCall = Phone
    }
}
