/*
 * Lets the user attach a card by typing or scanning its number into InputData, or request a
 * virtual card. Both paths call the gateway inside SendApiCommand and on success run
 * CardRaisePropertiesChanged, which cancels any pending update, reloads the user and raises every
 * property, so the new card replaces the old one on screen.
 */
using System;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Module.Profile.Messages;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Commands;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;

namespace Caldavex.Module.Profile.ViewModels
{
    public partial class ProfileCardOldViewModel
    {
        public IMvxCommand SubmitCommand => new MvxAsyncCommand(DoSubmitCommand);

        public IMvxCommand ScanCardCommand => new MvxAsyncCommand(DoScanCardCommand);

        public IMvxCommand AttachVirtualCardCommand => new MvxAsyncCommand(DoAttachVirtualCardCommand);

        /// <summary>
        /// Resolved once: a registered CardInputData is used if present, otherwise
        /// CardInputData.StandartType.
        /// </summary>
        public virtual CardInputData InputData => _inputData ?? (_inputData = GetInputData());

        /// <summary>
        /// Virtual card issue is offered only while the first card has no Id, or while no card
        /// info is present.
        /// </summary>
        public bool IsVirtualCardEmissionAllowed => CardInfo?.Id == null;

        /// <summary>
        /// Validation throws before any call is made; the card is set, the user's cards reloaded,
        /// an AttachCardMessage published, and only then is the screen refreshed.
        /// </summary>
        protected virtual Task DoSubmitCommand()
        {
            return this.SendApiCommand(async context =>
            {
                this.ValidateDataAndThrow<CardInputValidator>(InputData);

                await GatewayCardsService.SetCard(InputData.Value, context);

                await UserProvider.UpdateCardsInfo();

                MessengerHubSubscriber.PublishMessage(new AttachCardMessage(this, InputData));

                await CardRaisePropertiesChanged();
            });
        }
        protected virtual CardInputData GetInputData()
        {
            return Mvx.IoCProvider.TryResolve<CardInputData>(out var inputData) ? inputData : CardInputData.StandartType;
        }

        protected virtual async Task DoScanCardCommand()
        {
            // Camera permission is checked first and requested only when it is not granted; the
            // scan is skipped if it is still refused.
            Mvx.IoCProvider.TryResolve<IPermissions>(out var permissions);
            if (await permissions.CheckStatusAsync<Permissions.Camera>() != PermissionStatus.Granted &&
                await permissions.RequestAsync<Permissions.Camera>() != PermissionStatus.Granted)
                return;
            var result = await CodeScanner.Scan();

            // An empty scan result leaves the typed value unchanged.
            if (!string.IsNullOrEmpty(result)) InputData.Value = result;
        }

        protected virtual async Task DoAttachVirtualCardCommand()
        {
            await this.SendApiCommand(
                async (context) =>
                {
                    var result = await GatewayCardsService.EmitVirtualCard(context);

                    // The screen is refreshed only when the gateway reports success.
                    if (result != null && result.State == ResultState.Success) await CardRaisePropertiesChanged();
                });
        }

        /// <summary>
        /// The virtual card flag is raised first; after the reload the card image model is rebuilt
        /// because the card or its status image may have changed.
        /// </summary>
        protected virtual async Task CardRaisePropertiesChanged()
        {
            await RaisePropertyChanged(() => IsVirtualCardEmissionAllowed);
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;

            await UpdateDetailedBalance();

            await this.RaiseAllPropertiesChanged();

            CardImageModel = new ImageModel(CardImageId);
        }
    }
}
