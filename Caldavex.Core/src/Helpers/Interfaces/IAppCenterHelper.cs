using System;
using System.Collections.Generic;

namespace Caldavex.Core.Helpers.Interfaces
{
    /// <summary>
    /// Отправка ошибок и событий в AppCenter (https://docs.microsoft.com/en-us/appcenter/)
    /// </summary>
    public interface IAppCenterHelper
    {
        /// <summary> Перехват ошибки </summary>
        /// <param name="exception"> ошибка </param>
        void TrackException(Exception exception);

        /// <summary> Присылаем текстовое сообщение по событию которое надо отследить (маркер событий) </summary>
        /// <param name="eventName"> имя события </param>
        void TrackEvent(string eventName);

        /// <summary> задаем словарь с полями для получения статистики </summary>
        /// <param name="eventName"> Имя события </param>
        /// <param name="properties"> лист полей </param>
        void TrackEvent(string eventName, Dictionary<string, string> properties);
    }
}
