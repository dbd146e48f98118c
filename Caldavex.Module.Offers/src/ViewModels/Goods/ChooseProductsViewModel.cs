/*
 * Four view models drive choosing goods for a personal offer. PersonalGoodsViewModel lists offers;
 * clicking one fetches its goods and opens FinishProductsViewModel if any are already selected, or
 * AcceptPersonalOffersViewModel if none are. ChooseProductsViewModel toggles goods up to the
 * offer's MaxGoodsCount and hands the checked cells to SelectedProductsViewModel. That view model
 * asks the user to confirm, saves the unlocked items through IPersonalGoodsProvider and opens
 * FinishProductsViewModel, which lists the selected goods. Each Prepare stores the offer that
 * Title and loading read, so Prepare has to run before either is used.
 */
using MvvmCross.Commands;
using Caldavex.Core.Implements;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.Models;
using Caldavex.Core.Models.Navigation;
using Caldavex.Core.Navigation;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.Offers.Navigation;
using Caldavex.Module.Offers.ViewModels.Elements;
using Caldavex.Module.Offers.ViewModels.Goods.Interfaces;
using Caldavex.Module.Offers.ViewModels.Goods.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Offers.ViewModels.Goods
{
    [NavStack(NavigationStacksNames.Main)]
    public class ChooseProductsViewModel : BaseCollectionViewModel<GoodsCellElement>, IChooseProductsViewModel
    {
        private readonly IPersonalGoodsProvider _goodsProvider;
        private readonly ICurrentUserContext _userContext;
        /// <summary>
        /// Selection limit taken from the offer's MaxGoodsCount in Prepare; it is 0 when that value
        /// is unset.
        /// </summary>
        private int _maxSelectedCount;
        private int _currentSelectedCount;

        /// <summary>
        /// A new command instance is built every time this property is read.
        /// </summary>
        public IMvxCommand NextCommand => new MvxAsyncCommand(DoNextCommand);

        public override string Title => PersonalOffer.Title;
        public string BannerTitle => this[$"{nameof(ChooseProductsViewModel)}.Banner.Title"];

        public PersonalOfferModel PersonalOffer { get; private set; }

        public int MaxSelectedCount
        {
            get => _maxSelectedCount;
            set => SetProperty(ref _maxSelectedCount, value);
        }

        public int CurrentSelectedCount
        {
            get => _currentSelectedCount;
            set => SetProperty(ref _currentSelectedCount, value);
        }
        /// <summary>
        /// Derived ratio, for example 3 selected of 5 gives 0.6. Setting CurrentSelectedCount does
        /// not notify for it, so callers raise ProgressSelected themselves after changing the
        /// count.
        /// </summary>
        public float ProgressSelected => ((float)CurrentSelectedCount) / MaxSelectedCount;
        protected override string EmptyItemsTitle => this[$"{nameof(ChooseProductsViewModel)}.EmptyDataSet.Title"];

        public OfferModel Offer { get; set; }

        public ChooseProductsViewModel(IPersonalGoodsProvider goodsProvider, ICurrentUserContext userContext)
        {
            _goodsProvider = goodsProvider;
            _userContext = userContext;
        }

        /// <summary>
        /// Fetches the offer's goods and seeds CurrentSelectedCount from the entries already marked
        /// Selected. Each entry is then wrapped in a GoodsCellElement.
        /// </summary>
        protected override async Task<IList<GoodsCellElement>> LoadOnDemandItems(CancellationToken ct = default)
        {
            var result = await _goodsProvider.GetGoodDetailItems(PersonalOffer.Id);
            // The count is taken before the null check below; a null result counts as zero so the
            // empty-collection branch is reached.
            CurrentSelectedCount = result?.Count(x => x.Selected.GetValueOrDefault()) ?? 0;
            // ProgressSelected has no backing field, so bindings only refresh when the change is
            // raised explicitly here.
            RaisePropertyChanged(() => ProgressSelected);
            if (result != null)
                return new ExtendedObservableCollection<GoodsCellElement>(result.Select(x => new GoodsCellElement(x)));

            return new ExtendedObservableCollection<GoodsCellElement>();
        }

        /// <summary>
        /// The guards run in a fixed order: login, limit, fill period, then lock. A later check is
        /// never reached when an earlier one returns.
        /// </summary>
        protected override async Task DoItemClickCommand(GoodsCellElement item)
        {
            if (!_userContext.CurrentUser.IsAuth)
            {
                ReportError(this["ChooseProductsViewModel.Errors.NotAuth"]);
                return;
            }

            // With MaxSelectedCount 3 and 3 selected, clicking an unchecked item is ignored
            // silently. Clicking a checked item still goes on and can uncheck it.
            if (!item.IsChecked && CurrentSelectedCount == MaxSelectedCount) return;

            // Only an explicit false blocks here. The message formats the start and end fill dates
            // as day, month name and year, and reads both dates through .Value.
            if (PersonalOffer.CanSelectGoods == false)
            {
                ReportError(Localize.GetText("ChooseProductsViewModel.Errors.BadPeriod",
                    PersonalOffer.Attribute.StartFillDate.Value.ToString("dd MMMMM yyyy"),
                    PersonalOffer.Attribute.EndFillDate.Value.ToString("dd MMMMM yyyy")));
                return;
            }

            if (!item.IsLocked)
            {
                item.IsChecked = !item.IsChecked;
                // The count is rebuilt from every item's Entity.Selected rather than incremented
                // or decremented.
                CurrentSelectedCount = Items.Count(x => x.Entity.Selected.GetValueOrDefault());
                // The cell re-raises all of its properties so its checked state and lock
                // appearance redraw.
                item.RaiseAllPropertiesChanged();
                RaisePropertyChanged(() => ProgressSelected);
            }
        }
        /// <summary>
        /// Does nothing when the list is empty, when no cell is checked, or when selection is
        /// closed. Otherwise only the checked cells are passed on, together with the offer and the
        /// limit.
        /// </summary>
        protected async Task DoNextCommand()
        {
            if (Items != null && Items.Count > 0)
            {
                // Here CanSelectGoods is compared with false, so as in the item click a null value
                // passes.
                if (PersonalOffer.CanSelectGoods != false && Items.Any(x => x.IsChecked))
                {
                    await NavigationService.Navigate<SelectedProductsViewModel, GoodsNavParams>(new GoodsNavParams
                    {
                        Items = Items.Where(x => x.IsChecked).ToList(),
                        SelectedOffer = PersonalOffer,
                        MaxSelectedCount = MaxSelectedCount
                    });
                }
            }
        }

        public void Prepare(PersonalOfferModel parameter)
        {
            PersonalOffer = parameter;
            // A null MaxGoodsCount becomes 0.
            MaxSelectedCount = PersonalOffer.Attribute.MaxGoodsCount.GetValueOrDefault();
        }
    }

    [NavStack(NavigationStacksNames.Main)]
    public class FinishProductsViewModel : BaseCollectionViewModel<GoodsCellElement>, IFinishProductsViewModel
    {
        private readonly IPersonalGoodsProvider GoodsProvider;
        private bool _isMaxGoodsCount;
        private string _bannerDetail;
        private ImageModel _bannerImage;

        /// <summary>
        /// The history is cleared first, so the offer list opens as a fresh root instead of on top
        /// of this flow.
        /// </summary>
        public override IMvxCommand CancelCommand => new MvxCommand(() =>
        {
            NavigationService.ChangePresentation(new ClearHistoryPresentationHint());
            NavigationService.Navigate<PersonalGoodsViewModel>();
        });

        public IMvxCommand ShowDropDownMenuCommand => new MvxAsyncCommand(DoShowDropDownMenuCommand);

        public override string Title => PersonalOffer.PersonalOffer.Title;
        public string BannerTitle => this[$"{nameof(FinishProductsViewModel)}.Banner.Title"];
        public string BannerDetail
        {
            get => _bannerDetail;
            set => SetProperty(ref _bannerDetail, value);
        }

        public ImageModel BannerImage
        {
            get => _bannerImage;
            set => SetProperty(ref _bannerImage, value);
        }

        protected override string EmptyItemsTitle => this[$"{nameof(FinishProductsViewModel)}.EmptyDataSet.Title"];

        public CustomPersonalOfferModel PersonalOffer { get; private set; }
        public virtual bool IsMaxGoodsCount
        {
            get => _isMaxGoodsCount;
            private set => SetProperty(ref _isMaxGoodsCount, value);
        }

        public FinishProductsViewModel(IPersonalGoodsProvider goodsProvider)
        {
            GoodsProvider = goodsProvider;
        }

        /// <summary>
        /// Any exception from the image lookup is reported through App.SendException and becomes
        /// null. A missing banner therefore does not stop Prepare or loading.
        /// </summary>
        private ImageModel GetBannerImage(PersonalOfferModel offer)
        {
            try
            {
                return offer.Images.GetImageByDescription("finish_banner");
            }
            catch (System.Exception e)
            {
                App.SendException(e);
                return null;
            }
        }

        /// <summary>
        /// Goods are fetched only while the cached list on PersonalOffer is null, so reloads reuse
        /// the first result. Only entries marked Selected are shown.
        /// </summary>
        protected override async Task<IList<GoodsCellElement>> LoadOnDemandItems(CancellationToken ct = default)
        {
            if (PersonalOffer.GoodsDetailItems == null)
            {
                var result = await GoodsProvider.GetGoodDetailItems(PersonalOffer.PersonalOffer.Id);
                PersonalOffer.GoodsDetailItems = result;
            }

            // The banner is looked up again on every load, in addition to the lookup in Prepare.
            BannerImage = GetBannerImage(PersonalOffer.PersonalOffer);

            var goods = PersonalOffer.GoodsDetailItems.Where(x => x.Selected.GetValueOrDefault());
            // Compares the selected count with the nullable limit. For example, 4 selected with a
            // limit of 4 gives true, and a null limit always gives false.
            IsMaxGoodsCount = PersonalOffer.GoodsDetailItems.Count(x => x.Selected.GetValueOrDefault()) == PersonalOffer.PersonalOffer.Attribute.MaxGoodsCount;

            return new List<GoodsCellElement>(goods.Select(x => new GoodsCellElement(x)));
        }

        /// <summary>
        /// Builds a bottom sheet. The offer terms entry is always present, the choose-products
        /// entry is added only below the limit, and Cancel does nothing.
        /// </summary>
        protected virtual async Task DoShowDropDownMenuCommand()
        {
            var actionSheetConfig = new ActionSheetConfig()
            {
                UseBottomSheet = true,
                Options = new List<ActionSheetOption>
                {
                    new ActionSheetOption(this["FinishProductsViewModel.Texts.TermsOfOffer"],
                        () =>
                        {
                            // Passes the whole wrapper, including any cached goods list.
                            NavigationService.Navigate<AcceptPersonalOffersViewModel, CustomPersonalOfferModel>(PersonalOffer);
                        })
                },
                Cancel = new ActionSheetOption(this["FinishProductsViewModel.Texts.Cancel"], () => { })
            };

            if (!IsMaxGoodsCount)
            {
                actionSheetConfig.Options.Add(new ActionSheetOption(this["FinishProductsViewModel.Texts.ChooseProducts"],
                        () =>
                        {
                            // Returns to selection with the bare offer, so ChooseProductsViewModel
                            // reloads the goods itself.
                            NavigationService.Navigate<ChooseProductsViewModel, PersonalOfferModel>(PersonalOffer.PersonalOffer);
                        }));
            }

            // The sheet is shown without being awaited; the chosen option's callback does the
            // navigation.
            UserDialogs.ActionSheet(actionSheetConfig);
        }

        public void Prepare(PersonalOfferModel parameter)
        {
            // GoodsDetailItems starts null, so the first load fetches the goods.
            PersonalOffer = new CustomPersonalOfferModel
            {
                PersonalOffer = parameter
            };

            BannerImage = GetBannerImage(PersonalOffer.PersonalOffer);
        }
    }

    [NavStack(NavigationStacksNames.Main)]
    public class PersonalGoodsViewModel : BasePageCollectionViewModel<IPersonalGoodsCellElement>
    {
        private readonly IPersonalGoodsProvider GoodsProvider;
        /// <summary>
        /// Page size passed with CurrentCount to GetPersonalOffers on every load.
        /// </summary>
        private readonly ushort _count = 5;

        public IMvxAsyncCommand OpenDetailsCommand => new MvxAsyncCommand(DoOpenDetailsCommand);
        public IMvxAsyncCommand OpenFinishCommand => new MvxAsyncCommand(DoOpenFinishCommand);

        public override string Title => this["PersonalGoods.Title"];

        protected override string EmptyItemsTitle => this["Offers.EmptyDataSet.Title"];

        public override int? TotalCount { get; set; }
        public CustomPersonalOfferModel PersonalOffer { get; set; }

        public PersonalGoodsViewModel(IPersonalGoodsProvider goodsProvider)
        {
            GoodsProvider = goodsProvider;
        }

        /// <summary>
        /// Each returned offer is wrapped in a PersonalGoodsCellElement and cast to the interface
        /// the base collection expects.
        /// </summary>
        protected override async Task<IList<IPersonalGoodsCellElement>> LoadOnDemandItems(CancellationToken ct = default)
        {
            return (await GoodsProvider.GetPersonalOffers(CurrentCount, _count, ct)).Select(
                x => (IPersonalGoodsCellElement)new PersonalGoodsCellElement(x)).ToList();
        }

        protected virtual Task DoOpenDetailsCommand()
        {
            return NavigationService.Navigate<AcceptPersonalOffersViewModel, CustomPersonalOfferModel>(PersonalOffer);
        }

        protected virtual Task DoOpenFinishCommand()
        {
            return NavigationService.Navigate<FinishProductsViewModel, PersonalOfferModel>(PersonalOffer.PersonalOffer);
        }

        /// <summary>
        /// Stores the clicked offer before running either command, because both commands read
        /// PersonalOffer rather than the item passed to ExecuteAsync. HideLoading in finally runs
        /// on every path, including the early return.
        /// </summary>
        protected override async Task DoItemClickCommand(IPersonalGoodsCellElement item)
        {
            try
            {
                ShowLoading();

                PersonalOffer = new CustomPersonalOfferModel
                {
                    PersonalOffer = item.PersonalOfferModel,
                };
                var result = await GoodsProvider.GetGoodDetailItems(PersonalOffer.PersonalOffer.Id);
                // For example, 2 already selected opens the finish screen, while 0 opens the offer
                // details.
                var currentSelectedCount = result.Count(x => x.Selected.GetValueOrDefault());
                if (currentSelectedCount != 0)
                {
                    await OpenFinishCommand.ExecuteAsync(item);
                    return;
                }

                await OpenDetailsCommand.ExecuteAsync(item);
            }
            catch (Core.Exceptions.NoInternetConnectionException ex)
            {
                Alert(ex.Message);
            }
            catch (System.Exception ex)
            {
                App.SendException(ex);
                Alert(ex.Message);
            }
            finally
            {
                HideLoading();
            }
        }
    }

    [NavStack(NavigationStacksNames.Main)]
    public class SelectedProductsViewModel : BaseViewModel<GoodsNavParams>, ISelectedProductsViewModel
    {
        private readonly IPersonalGoodsProvider GoodsProvider;
        private IList<GoodsCellElement> items;
        private int maxSelectedCount;
        public IMvxCommand NextCommand => new MvxAsyncCommand(DoNextCommand);
        public override string Title => PersonalOffer.Title;
        public string BannerTitle => this[$"{nameof(SelectedProductsViewModel)}.Banner.Title"];

        public PersonalOfferModel PersonalOffer { get; set; }

        public IList<GoodsCellElement> Items
        {
            get => items;
            set => SetProperty(ref items, value);
        }
        /// <summary>
        /// Remaining slots with a declined noun. For example, a limit of 5 with 3 items gives "2 "
        /// followed by the word form chosen for 2.
        /// </summary>
        private string GetGoodsCountString => $"{(maxSelectedCount - Items.Count)} {StringsHelper.Decline(maxSelectedCount - Items.Count, $"{nameof(SelectedProductsViewModel)}.Goods")}";
        public SelectedProductsViewModel(IPersonalGoodsProvider goodsProvider)
        {
            GoodsProvider = goodsProvider;
        }

        private async Task DoNextCommand()
        {
            await CheckOnFullySelect();
        }

        /// <summary>
        /// Only unlocked items are saved, through SendApiCommand. Navigation to the finish screen
        /// follows the save inside the same callback.
        /// </summary>
        private Task SaveGoodsAndShowNext()
        {
            return this.SendApiCommand(async context =>
            {
                await GoodsProvider.SaveSelectedGoods(PersonalOffer, Items.Where(x => !x.IsLocked).Select(x => x.Entity).ToList());
                await NavigationService.Navigate<FinishProductsViewModel, PersonalOfferModel>(PersonalOffer);
            });
        }

        /// <summary>
        /// The dialog appears only when the item count is within the limit, with separate texts for
        /// a partial and a full selection. OK saves and moves on, and Cancel runs CancelCommand.
        /// Both paths return true at once, before the user answers, so the result does not reflect
        /// the choice.
        /// </summary>
        private Task<bool> CheckOnFullySelect()
        {
            if (Items != null && Items.Count <= maxSelectedCount)
            {
                UserDialogs.Confirm(new ConfirmConfig
                {
                    Message = Items.Count != maxSelectedCount ? Localize.GetText($"{nameof(SelectedProductsViewModel)}.Confirm.Message", GetGoodsCountString) : this[$"{nameof(SelectedProductsViewModel)}.Confirm.MessageDone"],
                    OkText = this[$"{nameof(SelectedProductsViewModel)}.Confirm.Ok"],
                    CancelText = Items.Count != maxSelectedCount ? this[$"{nameof(SelectedProductsViewModel)}.Confirm.CancelNotAll"] : this[$"{nameof(SelectedProductsViewModel)}.Confirm.Cancel"],
                    OnAction = async (pressOk) =>
                    {
                        if (pressOk)
                        {
                            await SaveGoodsAndShowNext();
                        }
                        else
                        {
                            CancelCommand.Execute(null);
                        }
                    }
                });

                return Task.FromResult(true);
            }

            return Task.FromResult(true);
        }

        public override void Prepare(GoodsNavParams parameter)
        {
            if (parameter != null)
            {
                // The incoming list is copied, so later changes to Items do not reach the caller's
                // list.
                Items = new List<GoodsCellElement>(parameter.Items);
                PersonalOffer = parameter.SelectedOffer;
                maxSelectedCount = parameter.MaxSelectedCount;
            }
            else
            {
                // Without parameters, PersonalOffer stays null and the limit stays 0.
                Items = new List<GoodsCellElement>();
            }
        }
    }
}
