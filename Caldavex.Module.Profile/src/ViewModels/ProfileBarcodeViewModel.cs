/*
 * Shows the user's card barcode at full screen brightness. The card shown is the first attached
 * card, or the virtual card when the user has none. Its barcode, or an empty string, is exposed
 * for binding. ViewAppearing saves the current brightness and raises it to maximum, and
 * ViewDisappearing restores the saved value, so the two calls work as a pair.
 */
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.PublicApi.SDK;
using System.Linq;
using Caldavex.Core.Navigation.Results;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using Caldavex.Core.Providers.Interfaces;

namespace Caldavex.Module.Profile.ViewModels
{
  public class ProfileBarcodeViewModel: BaseViewModel
  {
    private float brightnessTemporary;

    public ProfileBarcodeViewModel(
      ICurrentUserContext userContext,
      IBrightnessService brightnessHelper)
    {
      UserContext = userContext;
      BrightnessHelper = brightnessHelper;
    }

    public override string Title => this["ProfileBarcodeViewModel.Title"];

    protected ICurrentUserContext UserContext { get; }

    protected IBrightnessService BrightnessHelper { get; }

    public string QrContent { get; }

    public string CardContent => CardInfo?.BarCode ?? string.Empty;

    public string Description => this["ProfileBarcodeViewModel.Texts.Description"];

    private CardInfo CardInfo
    {
      // The virtual card is used when IfExistCards is false. Otherwise the first card in the list
      // is used, or null if the list is empty.
      get
      {
        if (!UserContext.CurrentUser.IfExistCards)
          return UserContext.CurrentUser?.VirtualCard;

        return UserContext.CurrentUser?.Cards?.FirstOrDefault();
      }
    }

    #region ViewModel lifecycle

    public override void ViewAppearing()
    {
      base.ViewAppearing();
      // The level is saved before it is set to 1.0 so that ViewDisappearing can restore it.
      brightnessTemporary = BrightnessHelper.GetBrightness();
      BrightnessHelper.SetBrightness(1.0f);
    }

    public override void ViewDisappearing()
    {
      base.ViewDisappearing();
      BrightnessHelper.SetBrightness(brightnessTemporary);
    }

    #endregion ViewModel lifecycle
  }
}
