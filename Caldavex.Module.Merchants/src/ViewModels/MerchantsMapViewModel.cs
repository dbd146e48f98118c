/*
 * Builds the map annotations for merchants and narrows them by a filter. ShowAllMerchants picks
 * the merchant source from the navigation parameters stored by Prepare and removes duplicate ids.
 * ConvertMerchants then pairs each merchant with its brand and wraps it through
 * GetMerchantAnnotation and GetMerchantViewModel. SetFilter reloads merchants through
 * GetAllMerchants, converts them the same way and filters the annotations by city, brand and open
 * state. Both paths end by assigning Items, and the isBusy flag stops overlapping ShowAllMerchants
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Implements;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Platform.Map;
using Caldavex.Core.Services.Models;
using Caldavex.Module.Merchants.Extensions;
using Caldavex.Module.Merchants.Models;
using Caldavex.Module.Merchants.ViewModels.Elements;
using Caldavex.Module.Merchants.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Merchants.ViewModels
{
    public class MerchantsMapViewModel : BaseMerchantsViewModel, IMvxViewModel<MerchantsWithStocksMapNavParams>, IMerchantsMapViewModel
    {
        /// <summary>
        /// Backs Title; set from a localized string in the constructor and replaced by SetTitle,
        /// which raises the change notification for Title.
        /// </summary>
        private string title;
        /// <summary>
        /// True while ShowAllMerchants runs; a second call in that time returns at once without
        /// touching Items, and the finally block clears it even after an error.
        /// </summary>
        private bool isBusy;

        public const string OffersOnMapNavigationKey = "OffersOnMapViewModel";
        public const string PurchaseHistoryOnMapNavigationKey = "PurchaseHistoryOnMapViewModel";

        /// <summary>
        /// ShowAllMerchants sets this at its start, before the busy check, so Initialize starts a
        /// load only while it is still false, even if that first load failed.
        /// </summary>
        protected bool Initialized { get; set; }

        public int Index => 1;

        public IMvxCommand<int> ShowMerchantCommand { get; set; }

        public override string Title => title;

        public MerchantsWithStocksMapNavParams NavigationParameters { get; protected set; }

        /// <summary>
        /// False when no navigation parameters were given.
        /// </summary>
        public bool ShouldShowAnnotationInfo => NavigationParameters?.ShowStocks ?? false;

        /// <summary>
        /// Список отображаемых точек на карте
        /// </summary>
        private IList<GeoAnnotationElement> items;
        /// <summary>
        /// Список отображаемых точек на карте
        /// </summary>
        public IList<GeoAnnotationElement> Items
        {
            get => items;
            set => SetProperty(ref items, value);
        }

        /// <summary>
        /// Текущая выбранная фильтрация мерчантов
        /// </summary>
        private MerchantFilterModel currentFilter;
        /// <summary>
        /// Текущая выбранная фильтрация мерчантов
        /// </summary>
        public MerchantFilterModel CurrentFilter
        {
            get => currentFilter;
            set => SetProperty(ref currentFilter, value);
        }

        public MerchantsMapViewModel()
        {
            title = this["MerchantsMapViewModel.Texts.OnMap"];
            // A non-null starting filter means the first SetFilter(null), as sent by the page's
            // ResetFilter, goes through ShowAllMerchants and reloads the map.
            CurrentFilter = new MerchantFilterModel(string.Empty, string.Empty, false);
        }

        public void Prepare(MerchantsWithStocksMapNavParams parameter)
        {
            // These parameters decide the source in ShowAllMerchants and the id restriction in
            // ConvertMerchants, so they must be set before Initialize runs the first load.
            NavigationParameters = parameter;
        }

        public override Task Initialize()
        {
            if (!Initialized)
                return ShowAllMerchants();
            
            return Task.CompletedTask;
        }

        public void SetTitle(string newTitle)
        {
            SetProperty(ref title, newTitle, nameof(Title));
        }

        /// <summary>
        /// Родительск. VR
        /// </summary>
        public MerchantsPageViewModel ParentViewModel { get; set; }
        /// <summary>
        /// Получить установленный фильтр
        /// </summary>
        public MerchantFilterModel GetFilter => ParentViewModel?.GetFilter() ?? new MerchantFilterModel(string.Empty, string.Empty, false);

        /// <summary>
        /// Установить фильтр
        /// </summary>
        /// <param name="filterModel">параметры фильтрации</param>
        public virtual async Task SetFilter(MerchantFilterModel filterModel)
        {
            try
            {
                // A null filter clears filtering. The unfiltered set is shown again only when a
                // filter was active, and CurrentFilter becomes null, so a repeated null does
                // nothing more.
                if (filterModel == null)
                {
                    if (CurrentFilter != null)
                    {
                        await ShowAllMerchants();
                    }
                    CurrentFilter = null;
                    return;
                }

                // After this step CurrentFilter is either filterModel or an existing filter equal
                // to it.
                if (CurrentFilter == null)
                {
                    CurrentFilter = filterModel;
                }
                else if (!filterModel.Equals(CurrentFilter))
                {
                    CurrentFilter = filterModel;
                }

                // Filtering always starts from the full merchant set rather than the current
                // Items, so loosening a filter brings hidden points back. ConvertMerchants still
                // applies any merchant id restriction from the navigation parameters.
                IEnumerable<MerchantInfoModel> allMerchants = await GetAllMerchants();
                IList<GeoAnnotationElement> result = await ConvertMerchants(allMerchants);

                if (result == null)
                {
                    return;
                }

                // The conditions combine with AND, and blank fields are skipped. Example: city
                // "A", empty brand and OnlyOpened true keeps merchants in city "A" that are open
                // now per GetWorkTimeStatus or have no work time at all. Points without a city
                // name are dropped whenever a city is set.
                if (!string.IsNullOrWhiteSpace(filterModel.CityName))
                {
                    result = result.Where(x => !string.IsNullOrEmpty(x.DataContext.Entity.Location?.City?.Name)).Where(x => x.DataContext.Entity.Location.City.Name == filterModel.CityName).ToList();
                }

                if (!string.IsNullOrWhiteSpace(filterModel.BrandName))
                {
                    result =  result.Where(x => x.DataContext.BrandTitle == filterModel.BrandName).ToList();
                }

                if (filterModel.OnlyOpened)
                {
                    result = result.Where(x => x.DataContext.GetWorkTimeStatus() || !x.DataContext.HasWorkTime).ToList();
                }
                Items = result;
            }
            catch (Exception e)
            {
                // Errors are reported, and Items keeps its previous value.
                ReportError(e);
            }
        }
        /// <summary>
        /// Показать карту со всеми мерчантами
        /// </summary>
        protected virtual async Task ShowAllMerchants()
        {
            try
            {
                Initialized = true;

                if (isBusy)
                {
                    return;
                }

                isBusy = true;
                IList<MerchantInfoModel> merchants = new List<MerchantInfoModel>();
                
                // Source order: with no parameters, or with neither ids nor offers, all merchants
                // are loaded. Otherwise ready annotations come first, then offers, then merchant
                // ids.
                if (NavigationParameters == null ||
                    (!NavigationParameters.HasMerchantsIds && !NavigationParameters.HasOffers))
                {
                    IEnumerable<MerchantInfoModel> allMerchants = await GetAllMerchants();

                    merchants.AddRange(allMerchants);
                }
                else if (NavigationParameters.GeoAnnotations != null)
                {
                    // Passed annotations are used as they are, skipping conversion and the
                    // de-duplication below. Entries that are not GeoAnnotationElement become null
                    // in the list.
                    Items = NavigationParameters.GeoAnnotations.Select(x => x as GeoAnnotationElement).ToList();
                    return;
                }
                else if (NavigationParameters.HasOffers)
                {
                    foreach (OfferModel offer in NavigationParameters.Offers)
                    {
                        // Each offer is queried in turn, so a merchant tied to several offers is
                        // added several times until DistinctBy removes the repeats.
                        merchants.AddRange(await OffersProvider.GetMerchantsByOffer(offer, null));
                    }
                }
                else if (NavigationParameters.HasMerchantsIds)
                {
                    IEnumerable<MerchantInfoModel> allMerchants = await GetAllMerchants();

                    IEnumerable<int> merchantsIds = NavigationParameters.MerchantsIds;

                    // Keeps merchants whose Id equals one of the requested ids; ConvertMerchants
                    // repeats this restriction.
                    allMerchants = allMerchants.Where(x => merchantsIds.Any(y => y == x.Id)).ToList();

                    merchants.AddRange(allMerchants);
                }

                // Duplicates are removed by Id, keeping the first occurrence; for example, ids 5,
                // 7, 5 become 5, 7.
                merchants = merchants.DistinctBy(x => x.Id).ToList();

                IList<GeoAnnotationElement> items = await ConvertMerchants(merchants);

                Items = items;
            }
            catch (Exception e)
            {
                // Only the message is reported; Items is left as it was.
                await ReportErrorAsync(e.Message, null);
            }
            finally
            {
                isBusy = false;
            }
        }

        /// <summary>
        /// Конвертировать в элемент аннотации
        /// </summary>
        /// <param name="merchants">информация о мерчанте</param>
        /// <returns>элементы для отображения на карте</returns>
        protected virtual async Task<IList<GeoAnnotationElement>> ConvertMerchants(IEnumerable<MerchantInfoModel> merchants)
        {
            // With merchant ids in the navigation parameters, every caller, SetFilter included,
            // gets only those merchants.
            if (NavigationParameters != null && NavigationParameters.HasMerchantsIds)
            {
                var merchantsIds = NavigationParameters.MerchantsIds;

                merchants = merchants.Where(x => merchantsIds.Contains(x.Id.Value)).ToList();
            }

            ExtendedObservableCollection<GeoAnnotationElement> convertedItems = new ExtendedObservableCollection<GeoAnnotationElement>();

            if (merchants == null)
                return convertedItems;

            // Brands are fetched once per conversion. A merchant whose BrandId matches no brand
            // gets a null brand.
            IEnumerable<BrandModel> brands = await BrandsProvider.GetActualData();

            foreach (var merchant in merchants)
            {
                BrandModel brand = brands.FirstOrDefault(x => x.Id == merchant.BrandId);

                convertedItems.Add(GetMerchantAnnotation(merchant, brand));
            }

            return convertedItems;
        }
        
        /// <summary>
        /// Преобразовать мерчанта к точке аннотации
        /// </summary>
        /// <param name="merchantInfoModel">модель мерчанта</param>
        /// <param name="brandModel">модель бренда</param>
        /// <returns>точка аннотации</returns>
        protected virtual GeoAnnotationElement GetMerchantAnnotation(
            MerchantInfoModel merchantInfoModel,
            BrandModel brandModel)
        {
            // The point's position comes from the merchant's Location. Its DataContext is the
            // merchant view model from which SetFilter reads the city, brand and work time.
            GeoAnnotationElement geoAnnotationElement
                = new GeoAnnotationElement(merchantInfoModel.Location.ToGeoCoordinate())
                      {
                          DataContext = GetMerchantViewModel(merchantInfoModel, brandModel)
                      };

            return geoAnnotationElement;
        }

        /// <summary>
        /// Сформировать VR для одного мерчанта
        /// </summary>
        /// <param name="merchantInfoModel">модель мерчанта</param>
        /// <param name="brandModel">модель бренда</param>
        /// <returns>VR для одного мерчанта</returns>
        protected virtual MerchantViewModel GetMerchantViewModel(MerchantInfoModel merchantInfoModel, BrandModel brandModel)
        {
            // Overriding this changes the view model used both for the map point and for the
            // filter checks in SetFilter.
            return new MerchantViewModel(merchantInfoModel, brandModel);
        }
    }
}
