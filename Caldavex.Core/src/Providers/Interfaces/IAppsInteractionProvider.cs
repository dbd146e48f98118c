using Caldavex.Core.Enums;

namespace Caldavex.Core.Providers.Interfaces
{
    /// <summary>
    /// Контракт провайдера для работы с внешними приложениями.
    /// </summary>
    public interface IAppsInteractionProvider
    {
        /// <summary>
        /// Проверяет возможность вызова по средствам внешнего приложения (звонок и тд.).
        /// </summary>
        /// <param name="application">Вариант внешнего приложения для работы.</param>
        /// <returns>Возможн/не возможно.</returns>
        bool IsApplicationCallSupported(ExternalApplicationsEnum application);

        /// <summary>
        /// Проверяет возможность отправки по средствам внешнего приложения (сообщение).
        /// </summary>
        /// <param name="application">Вариант внешнего приложения для работы.</param>
        /// <returns>Возможн/не возможно</returns>
        bool IsApplicationSendSupported(ExternalApplicationsEnum application);

        /// <summary>
        /// Отправить по средствам внешнего приложения.
        /// Метод не запустит внешнее приложение в том случае если отправка по нему не поддерживается.
        /// Проконтролировать поддержку отправки можно методом IsApplicationSendSupported.
        /// </summary>
        /// <param name="application">Вариант внешнего приложения для работы.</param>
        /// <param name="applicationNumber">Номер. Обязателен для Phone, Viber или Skype</param>
        /// <param name="theme">Тема. На варианты Phone или Skype поле неактуально.</param>
        /// <param name="message">Сообщение. На варианты Phone или Skype поле неактуально.</param>
        void OpenSendApplication(
            ExternalApplicationsEnum application,
            string applicationNumber = null,
            string theme = null,
            string message = null);

        /// <summary>
        /// Вызов по средствам внешнего приложения.
        /// Метод не запустит внешнее приложение в том случае если вызов по нему не поддерживается.
        /// Проконтролировать поддержку вызова можно методом IsApplicationCallSupported.
        /// </summary>
        /// <param name="application">Вариант внешнего приложения для работы.</param>
        /// <param name="applicationNumber">Номер. Обязателен для вызова теленофом.</param>
        void OpenCallApplication(ExternalApplicationsEnum application, string applicationNumber);
    }
}
