/*
 * A view model for a screen that attaches a card to the profile. The user types or scans a card
 * number into InputData and then submits it to the cards gateway. They can also ask the gateway to
 * issue a virtual card. Initialize asks the gateway whether a virtual card may be issued and sets
 * IsVirtualCardEmissionAllowed from the answer. A successful issue turns that flag off again.
 * Submitting validates the input, sends it, refreshes the user's card info, publishes an
 * AttachCardMessage and closes the screen.
 */
using Caldavex.Core.Contexts.Interfaces;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Module.Profile.Messages;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;

namespace Caldavex.Module.Profile.ViewModels
{
    public class ProfileSetNewCardViewModel : BaseViewModel, IProfileSetNewCardViewModel
    {
        CardInputData _inputData;
        public bool _isVirtualCardEmissionAllowed;

        readonly IGatewayCardsService CardsService;
        readonly IBarCodeScannerHelper CodeScanner;
        readonly IUserProvider UserProvider;

        public IMvxCommand AttachVirtualCardCommand => new MvxAsyncCommand(DoAttachVirtualCardCommand);

        public IMvxCommand SubmitCommand => new MvxAsyncCommand(DoSubmitCommand);

        public IMvxCommand ScanCardCommand => new MvxAsyncCommand(DoScanCardCommand);

        public override string Title => this["ProfileSetNewCardViewModel.Title"];

        /// <summary>
        /// Built on first read through GetInputData and kept afterwards, so scanning, validation,
        /// sending and the published message all use the same CardInputData object.
        /// </summary>
        public virtual CardInputData InputData => _inputData ?? (_inputData = GetInputData());

        public bool IsVirtualCardEmissionAllowed
        {
            get => _isVirtualCardEmissionAllowed;
            set
            {
                SetProperty(ref _isVirtualCardEmissionAllowed, value);
            }
        }

        public ProfileSetNewCardViewModel(IBarCodeScannerHelper codeScanner, IGatewayCardsService cardsService, IUserProvider userProvider)
        {
            CardsService = cardsService;
            CodeScanner = codeScanner;
            UserProvider = userProvider;
        }

        /// <summary>
        /// The order matters: validation throws before any gateway call, the user's card info is
        /// refreshed before AttachCardMessage goes out, and the screen closes only after both have
        /// finished.
        /// </summary>
        protected virtual Task DoSubmitCommand() => this.SendApiCommand(async (context) => 
        {
            this.ValidateDataAndThrow<CardInputValidator>(InputData);
            await CardsService.SetCard(InputData.Value, context);
            await UserProvider.UpdateCardsInfo();
            MessengerHubSubscriber.PublishMessage(new AttachCardMessage(this, InputData));
            await NavigationService.Close(this);
        });

        protected virtual async Task DoScanCardCommand()
        {
            Mvx.IoCProvider.TryResolve(out IPermissions permissions);

            // The camera permission is requested only when its current status is not Granted. If
            // the request is not granted either, the method returns without starting the scanner.
            if (await permissions.CheckStatusAsync<Permissions.Camera>() != PermissionStatus.Granted &&
                await permissions.RequestAsync<Permissions.Camera>() != PermissionStatus.Granted)
                return;

            var result = await CodeScanner.Scan();

            // A null or empty scan result, for example when the scan is cancelled, leaves any
            // number already entered unchanged.
            if (!string.IsNullOrEmpty(result))
                InputData.Value = result;
        }

        protected virtual Task DoAttachVirtualCardCommand() => this.SendApiCommand(async (context) =>
        {
            var result = await CardsService.EmitVirtualCard(context);

            // Если выдача карты прошла успешно, то больше виртуальную нельзя выдавать
            if (result?.State == ResultState.OK)
                IsVirtualCardEmissionAllowed = false;
        });

        protected virtual CardInputData GetInputData()
        {
            // When no CardInputData is registered in the container, the screen falls back to
            // CardInputData.StandartType.
            if (!Mvx.IoCProvider.TryResolve(out CardInputData inputData))
                return CardInputData.StandartType;

            return inputData;
        }

        public override async Task Initialize()
        {
            await this.SendApiCommand(async (context) =>
            {
                var cardInfo = await CardsService.EmitVirtualCardInfo(context);
                // A null at any step of the response chain counts as false, so virtual card
                // emission stays hidden unless the gateway explicitly allows it.
                IsVirtualCardEmissionAllowed = cardInfo?.ResultModel?.Data?.IsVirtualCardEmissionAllowed ?? false;
            });
        }
    }
}
