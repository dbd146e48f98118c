/*
 * Adds an optional referrer (promo) code to the sign-up step. Initialize prefills the code from a
 * referrer already on the server and locks it. Scanning fills the code only while it is editable.
 * Before submit, after the base step, an Employee-type referrer is added unless one already
 * exists. A flag stops the referrer from being added twice in this instance.
 */
using System;
using System.Threading.Tasks;
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Module.SignUp.Providers.Interfaces;
using Caldavex.Module.SignUp.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;

namespace Caldavex.Module.SignUp.ViewModels
{
    public class SignUpPromoViewModel : SignUpViewModel, ISignUpPromoViewModel
    {
        private readonly IBarCodeScannerHelper _barCodeScannerHelper;

        private string _promoCode;
        private bool _isCompletedAction;
        private bool _allowEditingPromoCode = true;

        public SignUpPromoViewModel(
            ISignUpProvider signUpProvider,
            IPhoneSettingsService phoneSettingsService,
            IPhoneSettingsHelper phoneSettingsHelper,
            IBarCodeScannerHelper barCodeScannerHelper) : base(signUpProvider, phoneSettingsService, phoneSettingsHelper)
        {
            _barCodeScannerHelper = barCodeScannerHelper;
        }

        public string PromoCode
        {
            get => _promoCode;
            set => SetProperty(ref _promoCode, value);
        }

        public bool AllowEditingPromoCode
        {
            get => _allowEditingPromoCode;
            set => SetProperty(ref _allowEditingPromoCode, value);
        }

        public IMvxCommand ScanPromoCodeCommand => new MvxAsyncCommand(DoScanPromoCodeCommand);

        public override async Task Initialize()
        {
            await base.Initialize();

            // Runs only if IUserInformService is registered. Otherwise there is no prefill and the
            // field stays editable.
            if (MvvmCross.Mvx.IoCProvider.TryResolve<IUserInformService>(out var service))
            {
                try
                {
                    var result = await service.GetReferrer(ApiMethodContext.WithoutThrow());
                    if (!string.IsNullOrEmpty(result.ResultModel?.Data?.ReferrerLink))
                    {
                        PromoCode = result.ResultModel.Data.ReferrerLink;
                        AllowEditingPromoCode = false;
                    }
                }
                catch (Exception)
                {
                    // Any exception from the lookup leaves the code editable, as if no referrer
                    // had been found.
                    AllowEditingPromoCode = true;
                }
            }
        }

        protected async Task DoScanPromoCodeCommand()
        {
            if (AllowEditingPromoCode)
                PromoCode = await _barCodeScannerHelper.Scan();
        }

        protected override async Task ActionBeforeSubmit(ApiMethodContext context)
        {
            await base.ActionBeforeSubmit(context);

            if (_isCompletedAction) return;
            // An empty code means the user skipped the referrer, so submit goes on without it.
            if (string.IsNullOrEmpty(PromoCode)) return;

            var promoModel = new ReferrerInfo
            {
                Code = PromoCode,
                Type = ReferrerCodeType.Employee
            };

            // If the server already has a referrer, the step ends without adding one and without
            // setting the flag. For example, a code prefilled in Initialize comes back non-empty
            // here, so it is never sent again.
            if (!string.IsNullOrEmpty((await UserInformService.GetReferrer(ApiMethodContext.WithoutThrow())).ResultModel?.Data?.ReferrerLink))
                return;

            // With WithoutThrow, failures come back in the result rather than as exceptions. They
            // are turned into a ValidationException below, which stops the submit.
            var result = await UserInformService.AddReferrer(promoModel, ApiMethodContext.WithoutThrow());
            if (result.HasErrors)
                throw new FluentValidation.ValidationException(result.MessageError);
            UserDialogs.Toast(Localize.GetText("SignUpPromoCardViewModel.Alerts.ReferrerAttached.Success"));

            _isCompletedAction = true;
        }
    }
}
