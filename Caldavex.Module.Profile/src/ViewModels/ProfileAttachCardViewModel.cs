/*
 * Lets the user attach a card by typing or scanning its number and entering a password, then
 * confirming it with a code on a second screen. Getting the code first validates the input. It
 * then asks the cards service whether an attach is already started, cancels it if so, and begins a
 * new attach. Only a result without errors leads to the confirm-code screen, which receives the
 * card number and the expected code length. This view closes itself when that screen reports
 * success. The card input object is created once on first use and shared by scanning, validation
 * and submission.
 */
using System;
using System.Threading.Tasks;
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.ViewModels.Validators;

using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation.EventArguments;
using MvvmCross.Plugin.Messenger;

using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using Caldavex.Module.Profile.ViewModels;
using MvvmCross.ViewModels;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Navigation.Results;
using MvvmCross.Presenters.Hints;

namespace Caldavex.Module.Profile.ViewModels
{
  public class ProfileAttachCardViewModel: BaseViewModel, IProfileAttachCardViewModel
  {
    #region Private Fields

    private CardInputData _inputData = null;
    private string _password = string.Empty;

    #endregion

    #region .Impl Commands

    /// <summary>
    /// A new command object is built on every read of these properties, and each one wraps the same
    /// method.
    /// </summary>
    public IMvxCommand GetCodeCommand => new MvxAsyncCommand(DoGetCodeCommand);

    public IMvxCommand ScanCardCommand => new MvxAsyncCommand(DoScanCardCommand);

    #endregion

    #region .Impl Properties

    public override string Title => this["ProfileAttachCardViewModel.Title"];

    /// <summary>
    /// Created on first read and cached in _inputData, so the value the scanner writes is the one
    /// that validation and the attach call read later.
    /// </summary>
    public CardInputData InputData => _inputData ?? (_inputData = GetInputData());

    public string Password
    {
      get => _password;
      set => SetProperty(ref _password, value);
    }

    #endregion

    #region [ Services ]

    protected IGatewayCardsService CardsService { get; }
    protected IBarCodeScannerHelper CodeScanner { get; }

    #endregion

    #region Construction

    public ProfileAttachCardViewModel(
        IBarCodeScannerHelper codeScanner,
        IGatewayCardsService cardsService)
    {
      CodeScanner = codeScanner;

      CardsService = cardsService;
    }

    #endregion

    #region Methods

    protected virtual async Task DoGetCodeCommand()
    {
      ResultWrapper<PublicApi.SDK.ResultModelOfBeginAttachCardResultModel> apiResult = await this.SendApiCommand(async context =>
      {
        // Validation is the first step inside the delegate, before any service call. If a
        // validator throws, the cards service is never queried.
        DataValidationBeforeSubmit();

        var checkAttachResult = await CardsService.AttachCardState(context);

        // An attach that is already in progress is cancelled so that a fresh one can begin. The
        // comparison with true treats false, and null if the type allows it, as not started.
        if (checkAttachResult.ResultModel.Data.IsStarted == true)
          await CardsService.AttachCardCancel(context);

        return await CardsService.AttachCard(InputData.Value, Password, context);

      });

      // Stops on a null result or one that has errors, so navigation happens only after a
      // successful begin-attach.
      if (apiResult is null || apiResult.HasErrors)
        return;

      await this.SendApiCommand(async context =>
      {
        // CodeLength is the server's length as text, for example 6 gives "6", or null when the
        // response has no length.
        var @params = new ConfirmCodeNavParams()
        {
          Contact = InputData.Value,
          CodeLength = apiResult.ResultModel.Data?.ConfirmCodeLength?.ToString()
        };

        var navResult = await NavigationService.Navigate<ProfileAttachCardConfirmCodeViewModel, ConfirmCodeNavParams, ConfirmCodeResult>(@params);

        // Only Success closes this form. Any other state, or a null result, leaves the user here
        // to try again.
        if (navResult?.State == ConfirmCodeResult.ResultState.Success)
          await NavigationService.Close(this);
      });
    }

    protected virtual async Task DoScanCardCommand()
    {
      Mvx.IoCProvider.TryResolve(out IPermissions permissions);

      // Permission is requested only when the camera is not already granted. If the user refuses,
      // the scan ends without a message.
      if (await permissions.CheckStatusAsync<Permissions.Camera>() != PermissionStatus.Granted)
        if (await permissions.RequestAsync<Permissions.Camera>() != PermissionStatus.Granted)
          return;

      var result = await CodeScanner.Scan();
      // A null or empty scan result leaves the current card number unchanged.
      if (!string.IsNullOrEmpty(result))
        InputData.Value = result;
    }

    protected virtual CardInputData GetInputData()
    {
      // Falls back to CardInputData.StandartType when no CardInputData is registered in the
      // container.
      if (!Mvx.IoCProvider.TryResolve(out CardInputData result))
        return CardInputData.StandartType;

      return result;
    }

    protected virtual void DataValidationBeforeSubmit()
    {
      // The password is checked before the card input, so an empty password is the first error
      // reported.
      this.ValidateDataAndThrow<NotEmptyTextValidator>(Password);

      this.ValidateDataAndThrow<CardInputValidator>(InputData);
    }

    #endregion
  }
}
