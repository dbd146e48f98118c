/*
 * Replaces the user's card with a new card, using a number typed in or scanned with the camera and
 * the card password. Prepare supplies the card being replaced, and CardNumber formats its number
 * for display. Submit validates the number and password, then sends the replacement request. On
 * success it refreshes the user's cards and closes; when a card password is required it reports a
 * localized error and stays open. The input format is resolved from the IoC container on first
 * use, with the standard format used when none is registered. Attaching a virtual card is not
 * offered here: the command is null and the flag is false.
 */
using Caldavex.Core.Contexts.Interfaces;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Module.Profile.Navigation;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using Caldavex.PublicApi.SDK;
using Xamarin.Essentials.Interfaces;
using Permissions = Xamarin.Essentials.Permissions;

namespace Caldavex.Module.Profile.ViewModels
{
    /// <summary>
    /// ViewModel для перевыпуска карт
    /// </summary>
    public class ProfileReplaceCardViewModel : BaseViewModel<ProfileReplaceCardNavigationParameters>, IProfileReplaceCardViewModel
    {
        /// <summary>
        /// Ключ навигации
        /// </summary>
        public const string NavigationKey = nameof(ProfileReplaceCardViewModel);

        #region Поля

        /// <summary>
        /// Сервис для работы с картами из Гейта
        /// </summary>
        private readonly IGatewayCardsService cardsService;

        /// <summary>
        /// Сервис для сканирования QR-кодов
        /// </summary>
        private readonly IBarCodeScannerHelper codeScanner;

        /// <summary>
        /// Провайдер карт текущего пользователя
        /// </summary>
        private readonly IUserProvider userProvider;

        /// <summary>
        /// Данные для новой карты
        /// </summary>
        private CardInputData inputData;

        /// <summary>
        /// Пароль
        /// </summary>
        private string password = string.Empty;

        #endregion Поля

        #region Конструктор

        /// <summary>
        /// Stores the three services; the card being replaced arrives later through Prepare.
        /// </summary>
        public ProfileReplaceCardViewModel(IGatewayCardsService cardsService, IUserProvider userProvider, IBarCodeScannerHelper codeScanner)
        {
            this.cardsService = cardsService;
            this.userProvider = userProvider;
            this.codeScanner = codeScanner;
        }

        #endregion Конструктор

        #region Геттеры и сеттеры

        /// <summary>
        /// Реализация <see cref="IProfileReplaceCardViewModel.CardInfo" />.
        /// </summary>
        /// <inheritdoc cref="IProfileSetNewCardViewModel.CardInfo" />
        public CardInfo CardInfo { get; private set; }

        /// <summary>
        /// Реализация <see cref="IProfileReplaceCardViewModel.InputData" />.
        /// </summary>
        /// <inheritdoc cref="IProfileSetNewCardViewModel.InputData" />
        public CardInputData InputData => inputData ?? (inputData = GetInputData());

        /// <summary>
        /// Реализация <see cref="IProfileReplaceCardViewModel.Password" />.
        /// </summary>
        /// <inheritdoc cref="IProfileSetNewCardViewModel.Password" />
        public string Password
        {
            get => password;
            // SetProperty raises a change notification only when the password actually differs.
            set => SetProperty(ref password, value);
        }

        /// <summary>
        /// Реализация <see cref="IProfileReplaceCardViewModel.CardNumber" />.
        /// </summary>
        /// <inheritdoc cref="IProfileSetNewCardViewModel.CardNumber" />
        public string CardNumber => CardInputData.ToPrettyString(CardInfo?.Number);

        /// <summary>
        /// Реализация <see cref="IProfileReplaceCardViewModel.Title" />.
        /// </summary>
        /// <inheritdoc cref="IProfileSetNewCardViewModel.Title" />
        public override string Title => this["ProfileReplaceCardViewModel.Title"];

        #endregion Геттеры и сеттеры

        #region Команды

        /// <summary>
        /// Реализация <see cref="IProfileReplaceCardViewModel.SubmitCommand" />.
        /// </summary>
        /// <inheritdoc cref="IProfileSetNewCardViewModel.SubmitCommand" />
        public IMvxCommand SubmitCommand => new MvxAsyncCommand(DoSubmitCommand);

        /// <summary>
        /// Реализация <see cref="IProfileReplaceCardViewModel.ScanCardCommand" />.
        /// </summary>
        /// <inheritdoc cref="IProfileSetNewCardViewModel.ScanCardCommand" />
        public IMvxCommand ScanCardCommand => new MvxAsyncCommand(DoScanCardCommand);

        /// <summary>
        /// Реализация <see cref="IProfileReplaceCardViewModel.AttachVirtualCardCommand" />.
        /// </summary>
        /// <inheritdoc cref="IProfileSetNewCardViewModel.AttachVirtualCardCommand" />
        public IMvxCommand AttachVirtualCardCommand => null;

        /// <summary>
        /// Реализация <see cref="IProfileReplaceCardViewModel.IsVirtualCardEmissionAllowed" />.
        /// </summary>
        /// <inheritdoc cref="IProfileSetNewCardViewModel.IsVirtualCardEmissionAllowed" />
        public bool IsVirtualCardEmissionAllowed => false;

        #endregion Команды

        #region Методы

        /// <summary>
        /// Заменяет карту
        /// </summary>
        protected virtual Task DoSubmitCommand() =>
            this.SendApiCommand(async context =>
            {
                // Both checks throw on failure, so no replacement request is sent for an invalid
                // number or an empty password.
                this.ValidateDataAndThrow<CardInputValidator>(InputData);
                this.ValidateDataAndThrow<NotEmptyTextValidator>(Password);

                // A card with no Id sends 0, and the fourth argument is always null here.
                var response = await cardsService.ReplaceCard(
                    CardInfo.Id.GetValueOrDefault(),
                    InputData.Value,
                    Password,
                    null,
                    context);

                // The state is read straight from response.ResultModel.Data, with no null checks
                // on the way.
                switch (response.ResultModel.Data.ReplaceCardState)
                {
                    case ReplaceCardState.Ok:
                        // The user's cards are reloaded before closing, passing false to
                        // UpdateCardsInfo.
                        await userProvider.UpdateCardsInfo(false);
                        await NavigationService.Close(this);
                        break;
                    case ReplaceCardState.CardPasswordRequired:
                        // Reports the error and leaves the screen open, with the entered data
                        // kept.
                        ReportError(this["ProfileReplaceCardViewModel.Errors.CardPasswordRequired"]);
                        break;
                    // Any state other than Ok and CardPasswordRequired throws inside the API
                    // command lambda.
                    default: throw new ArgumentOutOfRangeException();
                }
            }, null, true, 3);

        /// <summary>
        /// Обрабатывает команду для сканирования номера карты
        /// </summary>
        protected virtual async Task DoScanCardCommand()
        {
            IPermissions permissions;
            // The permissions service is taken from the IoC container with TryResolve.
            Mvx.IoCProvider.TryResolve(out permissions);

            // RequestAsync is awaited only when the checked status is not Granted. If the request
            // is also not Granted, the scan does not start.
            if (await permissions.CheckStatusAsync<Permissions.Camera>() != Xamarin.Essentials.PermissionStatus.Granted
                && await permissions.RequestAsync<Permissions.Camera>() != Xamarin.Essentials.PermissionStatus.Granted)
            {
                return;
            }

            var resultScan = await codeScanner.Scan();

            // A null or empty scan result leaves the current card number unchanged.
            if (!string.IsNullOrEmpty(resultScan))
            {
                InputData.Value = resultScan;
            }
        }

        /// <summary>
        /// Реализация <see cref="IProfileReplaceCardViewModel.InputData" />.
        /// </summary>
        /// <inheritdoc cref="IProfileSetNewCardViewModel.GetInputData" />
        /// <returns><inheritdoc cref="IProfileSetNewCardViewModel.GetInputData" /></returns>
        protected virtual CardInputData GetInputData()
            => Mvx.IoCProvider.TryResolve(out CardInputData cardInputData)
                   ? cardInputData
                   : CardInputData.StandartType;

        /// <summary>
        /// Реализация <see cref="IProfileReplaceCardViewModel.Prepare" />.
        /// </summary>
        /// <inheritdoc cref="IMvxViewModel{TParameter}.Prepare(TParameter)" />
        public override void Prepare(ProfileReplaceCardNavigationParameters parameter)
        {
            // Only the card is taken from the parameter; CardNumber and the replace request read
            // it later.
            CardInfo = parameter.CardInfo;
        }

        #endregion Методы
    }
}
