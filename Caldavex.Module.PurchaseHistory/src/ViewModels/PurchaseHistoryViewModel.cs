/*
 * Drives a purchase-history page that shows a dated list of purchases, loaded five at a time,
 * above a summary of bonus totals and accrual-percentage periods for a chosen date range. The
 * FilterFrom and FilterTo setters store the new bound, update its caption, start LoadFilter to
 * reload both summaries and run RefreshCommand to reload the list. LoadOnDemandItems reads its
 * paging offset and date bounds from Filter, matches each purchase with its brand and numbers its
 * cheque rows. Tapping a cell opens one of two map screens, chosen by whether a module named
 * "MerchantsV2Module" is registered.
 */
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Caldavex.Core.Extensions;
using Caldavex.Core.Modules;
using Caldavex.Core.Navigation;
using Caldavex.Core.Navigation.NavigationScheme;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.PurchaseHistory.Configs;
using Caldavex.Module.PurchaseHistory.ViewModels.Elements;
using Caldavex.Module.PurchaseHistory.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.PurchaseHistory.ViewModels
{
    public class PurchaseHistoryViewModel : BasePageCollectionViewModel<PurchaseHistoryCellElement>, IPurchaseHistoryViewModel
    {
        public const string NavigationKey = nameof(PurchaseHistoryViewModel);

        /// <summary>
        /// Created on first access and then reused, so bindings always see the same command
        /// instance.
        /// </summary>
        private IMvxCommand _filterReset;
        private IMvxCommand _showBonusesDetails;
        private IMvxCommand _showAccrualsDetails;

        private bool _isLoading;
        private bool _isHasData;
        private bool _isHasBonuses;
        private bool _isHasAccruals;
        private string _errorMessage;
        /// <summary>
        /// Both detail panels start collapsed; the toggle commands flip these flags.
        /// </summary>
        private bool _hideBonusesDetails = true;
        private bool _hideAccrualsDetails = true;

        private DateTime? _filterFrom;
        private DateTime? _filterTo;
        private string _filterTextFrom;
        private string _filterTextTo;
        private string _bonusesAmount;
        private string _bonusesAccrued;
        private string _bonusesDeducted;
        private string _currentPeriod;
        private string _currentPercent;

        public PurchaseHistoryViewModel(IHistoryProvider historyProvider,
                                        IBrandsProvider brandsProvider,
                                        IMerchantsProvider merchantsProvider)
        {
            HistoryProvider = historyProvider;
            BrandsProvider = brandsProvider;
            MerchantsProvider = merchantsProvider;
            // Runs DoFilterReset with dontRefresh set, so the default range and summaries load but
            // no list refresh is started from the constructor.
            if (FilterEnable)
                DoFilterReset(true);
        }

        protected IHistoryProvider HistoryProvider { get; }
        protected IBrandsProvider BrandsProvider { get; }

        protected IMerchantsProvider MerchantsProvider { get; }

        protected override string EmptyItemsTitle => base[$"{NavigationKey}.EmptyDataSet.Title"];

        /// <summary>
        /// Built fresh on every read, so the offset follows CurrentCount at the time of each page
        /// request. The end bound moves to 23:59 of the FilterTo day, because FilterTo is truncated
        /// to midnight and would otherwise leave out that whole day.
        /// </summary>
        protected HistoryFilter Filter =>
            new HistoryFilter
            {
                From = CurrentCount,
                Count = 5,
                CardId = null,
                ChequeNumber = null,
                FromDate = FilterFrom,
                ToDate = FilterTo?.AddHours(23).AddMinutes(59),
                HistoryItemType = null
            };

        /// <summary>
        /// Builds a "from X to Y" caption for one period, clamped to the filter. A start that is
        /// missing or earlier than FilterFrom is shown as FilterFrom.
        /// </summary>
        protected virtual string PeriodStringBuilder(DateTimeOffset? dateFrom, DateTimeOffset? dateTo)
        {
            var sb = new StringBuilder();

            sb.Append($"{base[$"{NavigationKey}.Texts.DateFrom"].ToUpperFirstCharacter()}");
            sb.Append($" {ConvertDateTime(dateFrom is null || dateFrom < FilterFrom ? FilterFrom : dateFrom)} ");
            sb.Append($"{base[$"{NavigationKey}.Texts.DateTo"]} ");
            // True when the filter's last minute is still in the future, meaning the range
            // includes today. A period with no end, or one ending after FilterTo's midnight, is
            // then shown as "now" rather than a date.
            if (FilterTo?.AddHours(23).AddMinutes(59) > DateTime.Now)
            {
                if (dateTo is null || dateTo > FilterTo)
                    sb.Append($"{base[$"{NavigationKey}.Texts.Now"]}");
                else
                    sb.Append($"{ConvertDateTime(dateTo)}");
            }
            else
            {
                // For a range that lies fully in the past, an open or later end is cut back to
                // FilterTo.
                if (dateTo is null || dateTo > FilterTo)
                    sb.Append($"{ConvertDateTime(FilterTo)}");
                else
                    sb.Append($"{ConvertDateTime(dateTo)}");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Formats as day.month.year; a null date gives an empty string, so captions just show no
        /// date.
        /// </summary>
        protected virtual string ConvertDateTime(DateTime? date) => date?.ToString("dd.MM.yyyy") ?? "";

        protected virtual string ConvertDateTime(DateTimeOffset? date) => date?.ToString("dd.MM.yyyy") ?? "";

        /// <summary>
        /// A new command is created on each read, and each cell gets its own instance. The false
        /// argument stops a second tap from running while the first navigation is still in
        /// progress.
        /// </summary>
        protected virtual ICommand PurchaseHistoryCommand => new MvxAsyncCommand<PurchaseHistoryCellElement>(DoPurchaseHistoryCommand, canExecute: null, false);

        public virtual IMvxCommand FilterReset => _filterReset ??= new MvxCommand<bool>(DoFilterReset);

        public virtual IMvxCommand ShowBonusesDetails => _showBonusesDetails ??= new MvxCommand(DoShowBonusesDetails);

        public virtual IMvxCommand ShowAccrualsDetails => _showAccrualsDetails ??= new MvxCommand(DoShowAccrualsDetails);

        public override string Title => base[$"{NavigationKey}.Title"];

        public override int? TotalCount { get; set; }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public bool IsHasData
        {
            get => _isHasData;
            set => SetProperty(ref _isHasData, value);
        }

        public bool IsHasBonuses
        {
            get => _isHasBonuses;
            set => SetProperty(ref _isHasBonuses, value);
        }

        public bool IsHasAccruals
        {
            get => _isHasAccruals;
            set => SetProperty(ref _isHasAccruals, value);
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set => SetProperty(ref _errorMessage, value);
        }

        public virtual DateTime? FilterFrom
        {
            // Only the date part is returned. If no start has ever been set, the start defaults to
            // fifteen years before today.
            get => _filterFrom?.Date ?? DateTime.Now.AddYears(-15).Date;
            set
            {
                // A null value from a cleared picker is ignored and keeps the current bound.
                if (value is null)
                    return;

                _filterFrom = value;
                // Writes the backing field directly and raises no change for FilterFrom itself. It
                // then updates the caption, starts the summary reload without awaiting it and
                // refreshes the list.
                FilterTextFrom = ConvertDateTime(_filterFrom);
                LoadFilter();
                RefreshCommand.Execute();
            }
        }
        public virtual DateTime? FilterTo
        {
            // Defaults to today's date when no end has been set.
            get => _filterTo?.Date ?? DateTime.Now.Date;
            set
            {
                if (value is null)
                    return;

                _filterTo = value;
                FilterTextTo = ConvertDateTime(_filterTo);
                LoadFilter();
                RefreshCommand.Execute();
            }
        }

        public string FilterTextFrom
        {
            // The stored text holds only the formatted date; the localized label is added on each
            // read.
            get => $"{base[$"{NavigationKey}.Texts.DateFrom"]} {_filterTextFrom}";
            set => SetProperty(ref _filterTextFrom, value);
        }

        public string FilterTextTo
        {
            get => $"{base[$"{NavigationKey}.Texts.DateTo"]} {_filterTextTo}";
            set => SetProperty(ref _filterTextTo, value);
        }

        public string BonusesAmount
        {
            get => _bonusesAmount;
            set => SetProperty(ref _bonusesAmount, value);
        }

        public string BonusesAccrued
        {
            get => _bonusesAccrued;
            set => SetProperty(ref _bonusesAccrued, value);
        }

        public string BonusesDeducted
        {
            get => _bonusesDeducted;
            set => SetProperty(ref _bonusesDeducted, value);
        }

        public string CurrentPeriod
        {
            get => _currentPeriod;
            set => SetProperty(ref _currentPeriod, value);
        }

        public string CurrentPercent
        {
            get => _currentPercent;
            set => SetProperty(ref _currentPercent, value);
        }

        public bool HideBonusesDetails
        {
            get => _hideBonusesDetails;
            set => SetProperty(ref _hideBonusesDetails, value);
        }

        public bool HideAccrualsDetails
        {
            get => _hideAccrualsDetails;
            set => SetProperty(ref _hideAccrualsDetails, value);
        }

        /// <summary>
        /// Resolved from the IoC container on every access. FilterEnable and FilterLogicalName both
        /// read their values through it.
        /// </summary>
        protected PurchaseHistoryConfig PurchaseHistoryConfigurator =>
            Mvx.IoCProvider.Resolve<PurchaseHistoryConfigurator>()?.Configuration;

        /// <summary>
        /// Needs both the config flag and a non-empty attribute name, because LoadUserAttributes
        /// queries history by that name.
        /// </summary>
        public bool FilterEnable => PurchaseHistoryConfigurator.FilterEnable && !string.IsNullOrEmpty(FilterLogicalName);

        public string FilterLogicalName => PurchaseHistoryConfigurator.FilterLogicalName;

        public IList<PurchaseHistoryPercentAccrualsCellElement> AccrualsItems { get; set; }

        private void DoShowBonusesDetails() => HideBonusesDetails = !HideBonusesDetails;

        private void DoShowAccrualsDetails() => HideAccrualsDetails = !HideAccrualsDetails;

        /// <summary>
        /// Sets the range to the configured number of months back through today. It writes the
        /// fields directly so the setters' reload and refresh do not fire, then raises the change
        /// notices by hand.
        /// </summary>
        private async void DoFilterReset(bool dontRefresh)
        {
            _filterFrom = DateTime.Now.AddMonths(-PurchaseHistoryConfigurator.PeriodsOfMonths);
            _filterTo = DateTime.Now;

            FilterTextFrom = ConvertDateTime(_filterFrom);
            FilterTextTo = ConvertDateTime(_filterTo);

            await RaisePropertyChanged(() => FilterFrom);
            await RaisePropertyChanged(() => FilterTo);

            // LoadFilter runs whether or not the list is refreshed, so the summaries always follow
            // the reset range.
            if (!dontRefresh)
                RefreshCommand.Execute();
            LoadFilter();
        }

        /// <summary>
        /// Clears every flag and error first so a failed reload does not leave the previous range's
        /// panels visible. The aggregate loads before the attributes, and a non-success from the
        /// second loader overwrites any message set by the first.
        /// </summary>
        private async void LoadFilter()
        {
            try
            {
                IsLoading = true;
                ErrorMessage = string.Empty;
                IsHasBonuses = false;
                IsHasAccruals = false;
                IsHasData = false;
                await LoadHistoryAggregate();
                await LoadUserAttributes();
                // IsHasData ends true only when neither the bonuses nor the accruals section
                // loaded.
                IsHasData = !IsHasBonuses && !IsHasAccruals;
            }
            catch (Exception e)
            {
                // Only the message is kept for display; IsLoading is still cleared in finally.
                ErrorMessage = e.Message;
            }
            finally
            {
                IsLoading = false;
            }
        }

        private async Task LoadHistoryAggregate()
        {
            // Requests totals of the accrual type over the whole filter range, with the end bound
            // widened to 23:59 as in Filter.
            var getResultAsync = await HistoryProvider.GetHistoryAggregateWithdrawRewardPurchase(FilterFrom,
                                                                                                FilterTo?.AddHours(23)
                                                                                                        .AddMinutes(59),
                                                                                                Filter.CardId,
                                                                                                HistoryItemType.Accrual,
                                                                                                Filter.CurrentUser);

            if (getResultAsync != null && getResultAsync.State == ResultState.Success)
            {
                var getResult = getResultAsync.ResultModel?.Data;

                // Purchase amounts are summed and given the localized currency suffix. Trim drops
                // the leading space when there is no data and only the currency text remains.
                BonusesAmount = $"{getResult?.PurchaseAmount.Sum(a => a.Amount.Amount)} {base[$"{NavigationKey}.Texts.Currency"]}".Trim();
                BonusesAccrued = getResult?.Rewards.Sum(r => r.Amount.Amount).ToString();
                // Withdrawals are shown as an absolute value, so a sum of -120 is shown as 120.
                BonusesDeducted = System.Math.Abs((double)getResult?.Withdraws.Sum(w => w.Amount.Amount)).ToString();
                // Set on any successful response, even one whose data is empty.
                IsHasBonuses = true;
            }
            else
            {
                // Uses the server message, or the shared localized empty-data title when the
                // response itself is missing.
                ErrorMessage = getResultAsync?.MessageError ?? base["ViewModels.Elements.EmptyDataSetProperties.DefaultEmptyItemsTitle"];
            }
        }

        private async Task LoadUserAttributes()
        {
            // Loads the value history of the attribute named by FilterLogicalName within the
            // filtered range.
            var result = await HistoryProvider.GetUserAttributeValuesHistory(FilterLogicalName, FilterFrom,
                FilterTo?.AddHours(23)
                .AddMinutes(59), true, 0, 1000);
            if (result != null && result.State == ResultState.Success)
            {
                var history = result.ResultModel?.Data;
                // The first history entry supplies the headline period and percent. With no
                // entries both stay empty, because every step is null-safe.
                var fallBackAttribute = history?.AttributeValueHistoryItems?.FirstOrDefault();

                CurrentPeriod = PeriodStringBuilder(fallBackAttribute?.CreateDateTime, fallBackAttribute?.ChangeDateTime);
                CurrentPercent = fallBackAttribute?.AttributeValue;

                // Replaced with a plain list rather than changed in place, so the change notice
                // below is what lets bindings see the new rows.
                AccrualsItems = new List<PurchaseHistoryPercentAccrualsCellElement>();

                if (history?.AttributeValueHistoryItems?.Count > 0)
                {
                    // Each entry becomes a row whose period is clamped to the filter in the same
                    // way as the headline.
                    foreach (var item in history?.AttributeValueHistoryItems)
                        AccrualsItems.Add(new PurchaseHistoryPercentAccrualsCellElement(PeriodStringBuilder(item.CreateDateTime, item.ChangeDateTime),
                            item.AttributeValue));

                    await RaisePropertyChanged(() => AccrualsItems);
                    // The accruals section is shown only when there is at least one entry.
                    IsHasAccruals = true;
                }
            }
            else
            {
                ErrorMessage = result?.MessageError ?? base["ViewModels.Elements.EmptyDataSetProperties.DefaultEmptyItemsTitle"];
            }
        }

        protected override async Task<IList<PurchaseHistoryCellElement>> LoadOnDemandItems(CancellationToken ct = default)
        {
            // Filter is read here, so the page offset comes from CurrentCount as it is at this
            // moment.
            var purchases = await HistoryProvider.GetActualData(Filter, ct);

            // A null response returns null to the base class instead of an empty list.
            if (purchases is null)
                return null;

            var actualItems = new List<PurchaseHistoryCellElement>();

            // Brands are fetched once per page and matched by id. A purchase with no matching
            // brand gets a null brand.
            var brands = await BrandsProvider.GetActualData(ct);

            foreach (HistoryItemModel purchase in purchases)
            {
                BrandModel brand = brands.FirstOrDefault(x => x.Id == purchase.BrandId);
                actualItems.Add(ConverterElement(purchase, brand));

                AddNumberAndCurrencyForRows(actualItems.LastOrDefault());
            }

            return actualItems;
        }

        /// <summary>
        /// Adds each cheque row's 1-based position to the front of its description, so "Milk" in
        /// the first row becomes "1. Milk". With a null cell or row list the loop condition is
        /// false and nothing changes.
        /// </summary>
        protected virtual void AddNumberAndCurrencyForRows(PurchaseHistoryCellElement cellElement)
        {
            for (var i = 0; i < cellElement?.ChequeItems?.Count; i++)
                cellElement.ChequeItems[i].Description = $"{i + 1}. {cellElement.ChequeItems[i].Description}";
        }

        /// <summary>
        /// Virtual factory for the cell type; override it to show purchases with a different cell.
        /// </summary>
        protected virtual PurchaseHistoryCellElement GetCell(HistoryItemModel historyModel, BrandModel brandModel)
        {
            return new PreviewPurchaseHistoryCellElement(historyModel, brandModel);
        }

        protected PurchaseHistoryCellElement ConverterElement(HistoryItemModel historyModel, BrandModel brandModel)
        {
            var x = GetCell(historyModel, brandModel);
            // Every cell gets the tap command that DoItemClickCommand later runs.
            x.Command = PurchaseHistoryCommand;
            return x;
        }

        /// <summary>
        /// Does nothing when the cell has no command or CanExecute refuses. Async commands are
        /// awaited so the click finishes only after navigation, and other commands run
        /// synchronously.
        /// </summary>
        protected override async Task DoItemClickCommand(PurchaseHistoryCellElement item)
        {
            if (item.Command == null || !item.Command.CanExecute(item))
                return;

            if (item.Command is IMvxAsyncCommand<PurchaseHistoryCellElement> asyncCommand)
                await asyncCommand.ExecuteAsync(item);
            else
                item.Command.Execute(item);
        }

        protected virtual async Task DoPurchaseHistoryCommand(PurchaseHistoryCellElement cell)
        {
            // Purchases without a location have nowhere to navigate to.
            if (cell?.Entity?.Location == null)
                return;

            try
            {
                // If no module manager is registered, nothing happens apart from the HideLoading
                // in finally.
                if (Mvx.IoCProvider.TryResolve<ILxModuleManager>(out var modulesManager))
                {
                    if (modulesManager.GetModuleTypes().Select(x => x.Name).Contains("MerchantsV2Module"))
                    {
                        var viewModelPath = new ViewModelBuilder("OffersOnMapViewModelV2").BuildAsString();
                        // Navigates only when the location has an id and the navigation service
                        // accepts the path.
                        if (cell.Entity.Location.LocationId is not null && await NavigationService.CanNavigate(viewModelPath))
                            await NavigationService.Navigate<MerchantsV2NavParams>(viewModelPath,
                                   new MerchantsV2NavParams(cell.Entity.Location.LocationId.Value));
                    }
                    else
                    {
                        ShowLoading();

                        var merchants = await MerchantsProvider.GetActualData();

                        // Looks up the merchant by location id. This path needs the full merchant
                        // list, which is why the loading indicator is shown first.
                        var merchant = merchants?.FirstOrDefault(x => x?.Location?.LocationId == cell.Entity.Location.LocationId);
                        if (merchant is null)
                        {
                            // Returning here still reaches finally, so the loading indicator is
                            // hidden.
                            ReportError(base[$"{NavigationKey}.Errors.MerchantNotFound"]);
                            return;
                        }

                        // The map is given just this one merchant, with its stocks shown.
                        var navParameters = new MerchantsWithStocksMapNavParams
                        {
                            MerchantsIds = new int[] { merchant.Id.Value },
                            ShowStocks = true
                        };

                        var viewModelPath = new ViewModelBuilder("PurchaseHistoryOnMapViewModel").BuildAsString();
                        if (await NavigationService.CanNavigate(viewModelPath))
                            await NavigationService.Navigate<MerchantsWithStocksMapNavParams>(viewModelPath, navParameters);
                    }
                }
            }
            catch
            {
                // ignored
            }
            finally
            {
                // Runs on every path, including those where ShowLoading was never called. All
                // exceptions from the lookup or navigation are swallowed above.
                HideLoading();
            }
        }
    }
}
