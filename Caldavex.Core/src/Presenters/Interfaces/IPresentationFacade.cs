using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace Caldavex.Core.Presenters.Interfaces
{
    /// <summary>
    /// Platform hook that decides how MvvmCross presents and closes views.
    /// </summary>
    public interface IPresentationFacade
    {
        /// <summary>
        /// Формирует объект атрибута навигации для платформы
        /// </summary>
        /// <param name="viewType">Целевая вью</param>
        /// <param name="request">Запрос</param>
        /// <returns>Атрибут</returns>
        MvxBasePresentationAttribute BuildPresentationAttribute(
            System.Type viewType, MvxViewModelRequest request);

        /// <summary>
        /// Закрывает представление
        /// </summary>
        /// <param name="viewType">Целевая вью</param>
        /// <param name="toViewModel">Целевая вью модель</param>
        bool Close(System.Type viewType, IMvxViewModel toViewModel);
    }
}
