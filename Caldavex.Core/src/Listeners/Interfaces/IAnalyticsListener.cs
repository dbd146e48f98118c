using System;
using System.Collections.Generic;

namespace Caldavex.Core.Listeners.Interfaces
{
    /// <summary> Представляет контракт слушателя событий для аналитики. </summary>
    public interface IAnalyticsListener
    {
        /// <summary>
        /// Отслеживает переход по кампании.
        /// </summary>
        /// <param name="uri">Уникальный идентификатор ресурса</param>
        void TrackCampaign(string uri);

        /// <summary>
        /// Отслеживает исключительную ситуацию
        /// </summary>
        /// <param name="exception">Исключение</param>
        /// <param name="fatal">Было ли приложение после этого завешено</param>
        void TrackException(Exception exception, bool fatal = false);

        /// <summary>
        /// Отслеживает отображение представления. 
        /// </summary>
        /// <param name="title">Название</param>
        void TrackTitleViewModel(string title);

        /// <summary>
		/// Отслеживает события
		/// </summary>
		/// <param name="eventCategory">Категория события</param>
		/// <param name="eventName">Название события</param>
		/// <param name="properties">Параметры события</param>
		void TrackEvent(string eventCategory, string eventName, IDictionary<string, string> properties = null);
    }
}
