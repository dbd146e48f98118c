/*
 * Drives the card-attach step of registration: the user types or scans a card number and submits
 * it, or requests a virtual card, and after either call the provider is asked to show the next
 * registration screen. Initialize asks the cards service whether virtual card emission is allowed
 * and stores the answer for the view. The card input object is created on first use, either from
 * the IoC container or from a default, and scanning writes into that same object.
 */
using System;
using System.Threading.Tasks;
using Caldavex.Core.Attributes;
using Caldavex.Core.Contexts;
using Caldavex.Core.Contexts.Interfaces;
using Caldavex.Core.Exceptions;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Module.SignUp.Configs;
using Caldavex.Module.SignUp.Providers.Interfaces;
using Caldavex.Module.SignUp.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using Permissions = Xamarin.Essentials.Permissions;

namespace Caldavex.Module.SignUp.ViewModels
{
    public class SignUpAssignCardViewModel
        : BaseViewModel<PhoneNavParams>
        , ISignUpAttachCardViewModel
    {
        readonly Lazy<IBarCodeScannerHelper> _lazyCodeScanner;
        CardInputData _inputData;
        public bool _isVirtualCardEmissionAllowed = false;

        #region Commands

        /// <summary>
        /// Expression-bodied commands create a new MvxAsyncCommand on every property read.
        /// </summary>
        public  IMvxCommand                       SubmitCommand           => new MvxAsyncCommand(DoSubmitCommand);
        public  IMvxCommand                       AttachVirtualCardCommand => new MvxAsyncCommand(DoAttachVirtualCardCommand);
        public  IMvxCommand                       ScanCardCommand         => new MvxAsyncCommand(DoScanCardCommand);

        /// <summary>
        /// Registration is cancelled in the provider before the screen closes, so the shared
        /// sign-up state is reset before navigation leaves.
        /// </summary>
        public override IMvxCommand               CancelCommand           => new MvxAsyncCommand(async () =>
        {
            await SignUpProvider.CancelRegistration();
            await NavigationService.Close(this);
        });

        #endregion Commands

        public override   string                  Title                   => this[$"{nameof(SignUpAssignCardViewModel)}.{nameof(Title)}"];

        public            bool                    IsVirtualCardEmissionAllowed { get => _isVirtualCardEmissionAllowed; set => SetProperty(ref _isVirtualCardEmissionAllowed, value); }

        protected         SignUpAssignCardViewModelConfig Configuration   { get; }

        /// <summary>
        /// The first read calls GetInputData and caches the result, so validation, submit and scan
        /// all work on the same instance.
        /// </summary>
        public            CardInputData           InputData               => _inputData ?? (_inputData = GetInputData());

        protected         IGatewayCardsService    CardsService            { get; }
        protected         ISignUpProvider         SignUpProvider          { get; }
        protected         IBarCodeScannerHelper   CodeScanner             => _lazyCodeScanner.Value;

        public SignUpAssignCardViewModel(ISignUpProvider signUpProvider, SignUpConfigurator configurator)
        {
            SignUpProvider      = signUpProvider;
            CardsService        = signUpProvider.CardsService;
            // Null when the configurator has no Configuration, because of the null-conditional
            // access.
            Configuration       = configurator.Configuration?.SignUpAssignCardViewModel;
            // The scanner is resolved only when CodeScanner is first read, that is on the first
            // scan.
            _lazyCodeScanner    = new Lazy<IBarCodeScannerHelper>(() => Mvx.IoCProvider.Resolve<IBarCodeScannerHelper>());
        }

        protected virtual async Task DoSubmitCommand()
        {
            await this.SendApiCommand(async (context) =>
            {
                // Validation runs before any API call, so invalid input never reaches SetCard.
                this.ValidateDataAndThrow<CardInputValidator>(InputData);

                //  NOTE: приходится анализировать не результат, потому что моковый ответ
                //  постоянно возвращает ошибку, поэтому перепрыгиваем сразу в провайдер
                //  для получения дальнейшего экрана
                await CardsService.SetCard(InputData.Value, context);
                await SignUpProvider.TryShowNextRegistrationAction();
            });
        }

        protected virtual async Task DoAttachVirtualCardCommand()
        {
            await this.SendApiCommand(async (context) =>
            {
                await CardsService.EmitVirtualCard(context);
                // Emission and navigation run in order inside the same API context, as in the
                // submit path.
                await SignUpProvider.TryShowNextRegistrationAction();
            });
        }
        protected virtual async Task DoScanCardCommand()
        {
            Mvx.IoCProvider.TryResolve<IPermissions>(out var permission);
            // The camera permission is requested only when the current status is not Granted; if
            // the request also does not return Granted, the method returns without scanning.
            if (await permission!.CheckStatusAsync<Permissions.Camera>() != PermissionStatus.Granted &&
                await permission!.RequestAsync<Permissions.Camera>()      != PermissionStatus.Granted)
                return ;

            var result = await CodeScanner.Scan();
            // A null or empty scan result leaves the current card value unchanged.
            if (!string.IsNullOrEmpty(result))
                InputData.Value = result;
        }

        protected virtual CardInputData GetInputData()
        {
            // Uses a CardInputData registered in the container if one exists, otherwise
            // CardInputData.StandartType.
            return Mvx.IoCProvider.TryResolve(out CardInputData inputdata) ?
                inputdata : CardInputData.StandartType;
        }

        public override async Task Initialize()
        {
            await this.SendApiCommand(async context =>
            {
                // Each null-conditional step allows a missing result, model or data.
                var model = (await CardsService.EmitVirtualCardInfo(context))?.ResultModel?.Data;

                // A missing response or model yields false, so the virtual card option stays off.
                IsVirtualCardEmissionAllowed = model?.IsVirtualCardEmissionAllowed ?? false;
            });
        }

        /// <summary>
        /// The navigation parameter is accepted but not used by this screen.
        /// </summary>
        public override void Prepare(PhoneNavParams parameter)
        {
        }
    }
}
