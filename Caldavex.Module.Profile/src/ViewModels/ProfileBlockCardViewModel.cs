/*
 * Blocks or unblocks a card, depending on its current state, after the user enters a password.
 * Prepare receives the card and copies its block flag into IsBlocked. Initialize then picks the
 * header, title and button texts from that flag and raises change notifications, so it relies on
 * Prepare having run first. Submitting validates that the password is not empty, sends the
 * block-state change with the card id and password, refreshes the user's cards, flips the local
 * Block flag and closes the view.
 */
using System;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.PublicApi.SDK;
using Caldavex.Module.Profile.Navigation;
using MvvmCross.Commands;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Core.ViewModels.Interfaces;

namespace Caldavex.Module.Profile.ViewModels
{
  public class ProfileBlockCardViewModel: BaseViewModel<ProfileBlockCardNavigationParameters>, IProfileBlockCardViewModel
  {
    /// <summary>
    /// The key equals the class name, "ProfileBlockCardViewModel".
    /// </summary>
    public const string NavigationKey = nameof(ProfileBlockCardViewModel);

    #region ctor

    private readonly IGatewayCardsService cardsService;
    private readonly IUserProvider userProvider;
    public ProfileBlockCardViewModel(
      IGatewayCardsService cardsService,
      IUserProvider userProvider)
    {
      this.cardsService = cardsService;
      this.userProvider = userProvider;
    }

    #endregion ctor

    #region fields

    private bool isBlocked;
    private string password = string.Empty;

    #endregion fields

    #region Properties

    public CardInfo CardInfo { get; private set; }

    /// <summary>
    /// Set only in Prepare. It decides the title and the texts chosen in Initialize.
    /// </summary>
    private bool IsBlocked
    {
      get => isBlocked;
      set => SetProperty(ref isBlocked, value);
    }

    /// <summary>
    /// A null CardInfo gives a null number, so the pretty string is built from null.
    /// </summary>
    public string CardNumber => CardInputData.ToPrettyString(CardInfo?.Number);

    public string Password
    {
      get => password;
      set => SetProperty(ref password, value);
    }

    public override string Title
    {
      get
      {
        // Title is computed from IsBlocked, which is why Initialize raises a change for Title once
        // Prepare has set the flag.
        if (!IsBlocked)
          return this["ProfileBlockCardViewModel.Titles.Block"];
        else
          return this["ProfileBlockCardViewModel.Titles.Unblock"];
      }
    }

    public string HeaderText { get; private set; }

    public string SubmitButtonText { get; private set; }

    #endregion Properties

    #region Commands

    public IMvxCommand SubmitCommand => new MvxAsyncCommand(DoSubmitCommand);

    #endregion Commands

    #region ViewModel lifecicle

    public override void Prepare(ProfileBlockCardNavigationParameters parameter)
    {
      CardInfo = parameter.CardInfo;
      // Block.Value is read directly, so Prepare expects a card whose Block flag has a value.
      IsBlocked = CardInfo.Block.Value;
    }

    public override Task Initialize()
    {
      if (IsBlocked)
      {
        HeaderText = this["ProfileBlockCardViewModel.Titles.Unblock"];
        SubmitButtonText = this["ProfileBlockCardViewModel.Buttons.Submit.Unblock"];
      }
      else
      {
        HeaderText = this["ProfileBlockCardViewModel.Titles.Block"];
        SubmitButtonText = this["ProfileBlockCardViewModel.Buttons.Submit.Block"];
      }

      // HeaderText and SubmitButtonText have plain private setters that do not notify, so their
      // changes are raised here by hand.
      RaisePropertyChanged(() => HeaderText);
      RaisePropertyChanged(() => SubmitButtonText);
      RaisePropertyChanged(() => Title);

      return Task.FromResult(true);
    }

    #endregion ViewModel lifecicle

    /// <summary>
    /// The steps run in order inside the delegate passed to SendApiCommand: validation, the server
    /// change, the cards refresh, the local flag flip and the close.
    /// </summary>
    protected virtual Task DoSubmitCommand() => this.SendApiCommand(async context =>
    {
      //валидация
      this.ValidateDataAndThrow<NotEmptyTextValidator>(Password);
      //отправка команды
      await cardsService.ChangeBlockState(CardInfo.Id.Value, Password, context);
      //обновить данные польз-ля
      await userProvider.UpdateCardsInfo();
      // Negating the nullable flag turns true into false and false into true, and a null stays
      // null.
      CardInfo.Block = !CardInfo.Block;
      //закрытие формы
      await NavigationService.Close(this);
    });
  }
}
