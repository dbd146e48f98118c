using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Caldavex.Module.SignUp.Providers.Interfaces
{
    /// <summary>
    /// Провайдер для регистрации пользователя
    /// </summary>
    public interface ISignUpProvider : IDisposable
    {
        #region Свойства

        /// <summary>
        /// Cервис по работе с пользовательскими данными
        /// </summary>
        IUserInformService UserInformService { get; }

        /// <summary>
        /// Сервис по работе с картами
        /// </summary>
        IGatewayCardsService CardsService { get; }

        /// <summary>
        /// Client for the public API, exposed to screens that need direct calls.
        /// </summary>
        IMobileClient MobileClient { get; }

        /// <summary>
        /// Провайдер для работы с вопросами
        /// </summary>
        IQuestionsProvider QuestionsProvider { get; }

        /// <summary>
        /// Информация о клиенте
        /// </summary>
        CaldavexUser User { get; }

        #endregion

        /// <summary>
        /// Получить состояния подписок
        /// </summary>
        /// <returns>Состояния подписок</returns>
        Task<ActionState?> GetSubscriptionsState();


        /// <summary>
        /// Метод регистрации
        /// </summary>
        /// <param name="token">токен</param>
        /// <param name="parameters">Текущие параметры</param>
        /// <returns></returns>
        Task<MvxViewModelRequest> StartRegistration(OAuthToken token = null, IDictionary<string, string> parameters = null);

        /// <summary>
        /// Метод для продолжения регистрации
        /// </summary>
        /// <returns>Результат продолжения регистрации</returns>
        Task<bool> ContinueRegistration();

        /// <summary>
        /// Обновление токена авторизации
        /// </summary>
        /// <param name="oauthToken">Токен авторизации</param>
        /// <returns>Результат обновления токена авторизации</returns>
        Task<bool> UpdateOAuthToken(OAuthToken oauthToken);

        /// <summary>
        /// Метод отмены регистрации
        /// </summary>
        /// <param name="registrationIsFinished">Завершена ли регистрация</param>
        /// <returns>Результат отмены регистрации</returns>
        Task CancelRegistration(bool registrationIsFinished = false);

        /// <summary>
        /// Метод для перехода к следующему после регистрации(опрос, управление картами)
        /// </summary>
        /// <param name="nextAction">Информация о переходе</param>
        /// <param name="parameters">Параметры из диплинка (если есть)</param>
        /// <returns></returns>
        Task<bool> TryShowNextRegistrationAction(RegistrationActionModel nextAction = null, IDictionary<string, string> parameters = null);

        /// <summary>
        /// Это ViewModel провайдера SignUp?
        /// </summary>
        /// <param name="viewModelType">Тип ViewModel</param>
        /// <returns>Результат проверки</returns>
        bool IsSignUpViewModel(Type viewModelType);
    }
}
