/*
 * Opens an external email app with a localized subject and a referral body. The body is filled
 * with the owner's full name, the app name from settings, three store and web links from the
 * profile config, and a card number. The card is the first of the current user's cards after
 * sorting. The sort puts cards owned by the current user first. Among those, cards with Block
 * false come before Block true, and a null Block comes last. Within that, non-virtual cards come
 * before virtual ones.
 */
using Caldavex.Core;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Profile.Configs;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Caldavex.Module.Profile.ViewModels
{
    /// <summary>
    /// Вью модель реферальной программы
    /// </summary>
    public class ProfileReferralProgramViewModel : BaseViewModel, IProfileReferralProgramViewModel
    {
        #region Поля

        /// <summary>
        /// Opens the email application with the subject and body made by SendEmailCommand.
        /// </summary>
        private readonly IAppsInteractionProvider _appsInteractionProvider;
        /// <summary>
        /// Profile configuration that supplies the Play Market, App Store and web links placed in
        /// the body.
        /// </summary>
        private readonly ProfileConfig _configuration;
        /// <summary>
        /// Source of the user's cards, the owner id compared during sorting, and the user id.
        /// </summary>
        private readonly ICurrentUserContext _userContext;
        /// <summary>
        /// The sorted cards are cached on the first read of CardInfo and not sorted again. If the
        /// user has no cards, First throws InvalidOperationException.
        /// </summary>
        private List<PublicApi.SDK.CardInfo> _cards;

        #endregion Поля

        #region Геттеры и сеттеры

        /// <summary>
        /// Базовая информация о карте текущего пользователя
        /// </summary>
        private PublicApi.SDK.CardInfo CardInfo => (_cards ?? (_cards = CardsSort)).First();

        /// <summary>
        /// Сортирует все карты текущего пользователя по признаку владелец карты, разблокированность карты.
        /// Фильтрует виртуальные карты
        /// </summary>
        private List<PublicApi.SDK.CardInfo> CardsSort =>
                            _userContext.CurrentUser.Cards
                            .OrderByDescending(x => x.CardOwnerInfo.Id.ToString() == _userContext.CurrentUser.IdUser)
                            .ThenByDescending(x => x.Block == null ? (bool?) null : !(x.Block == true))
                            .ThenByDescending(x => !(x is PublicApi.SDK.VirtualCardInfo))
                            .ToList();

        /// <summary>
        /// ФИО пользователя
        /// </summary>
        private string Username => $"{CardInfo.CardOwnerInfo.LastName} {CardInfo.CardOwnerInfo.FirstName} {CardInfo.CardOwnerInfo.PatronymicName}";

        /// <summary>
        /// Тема письма
        /// </summary>
        private static string Theme => Localize.GetText("ProfileReferralProgramViewModel.Email.Theme");

        /// <summary>
        /// Текст письма
        /// </summary>
        private string Mail =>
            string.Format(Localize.GetText("ProfileReferralProgramViewModel.Email.Text"),
                Username,
                Mvx.IoCProvider.Resolve<IAppSettings>().Environment.AppName,
                 _configuration.ReferralSystem.PlayMarketLink,
                  _configuration.ReferralSystem.AppStoreLink,
                 _configuration.ReferralSystem.WebLink,
                CardInfo.Number);

        /// <inheritdoc />
        public override string Title => this["ProfileReferralProgramViewModel.Title"];

        /// <inheritdoc />
        public string Text => this["ProfileReferralProgramViewModel.Text"];

        /// <inheritdoc />
        public IMvxCommand SendEmailCommand => new MvxCommand(()
                                                => _appsInteractionProvider.OpenSendApplication(ExternalApplicationsEnum.Email, theme: Theme, message: Mail));

        #endregion Геттеры и сеттеры

        #region Конструктор

        /// <summary>
        /// Инициализирует экземпляр класса <see cref="ProfileReferralProgramViewModel" />.
        /// </summary>
        /// <param name="appsInteractionProvider">Провайдер внешних приложений</param>
        /// <param name="userContext">Контекст текщего пользователя</param>
        public ProfileReferralProgramViewModel(IAppsInteractionProvider appsInteractionProvider,
            ICurrentUserContext userContext)
        {
            _appsInteractionProvider = appsInteractionProvider;
            _userContext = userContext;
            // Taken from the IoC container at construction, so ProfileConfigurator must be
            // registered before this view model is created.
            _configuration = Mvx.IoCProvider.Resolve<ProfileConfigurator>().Configuration;
        }

        #endregion Конструктор
    }
}
