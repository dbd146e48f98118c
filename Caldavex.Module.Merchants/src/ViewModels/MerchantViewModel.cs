/*
 * Presents one merchant outlet, built from a MerchantInfoModel and an optional BrandModel, as
 * display text, brand images, commands and a list of that merchant's offers loaded on demand. The
 * constructor resolves services from the MvvmCross IoC container and builds WorkTime once from the
 * weekly schedule. WorkTimeOrEverydayString and WorkUntil are computed on first read and then
 * cached. Offers come from IOffersProvider in LoadOnDemandItems, each wrapped by
 * GetOfferViewModel, and tapping one reloads the actual brand list before navigating to the offer
 * details screen.
 */
using Caldavex.Core;
using Caldavex.Core.Contexts;
using Caldavex.Core.Enums;
using Caldavex.Core.Exceptions;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavigationScheme;
using Caldavex.Core.Platform.Map.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.Merchants.Configs;
using Caldavex.Module.Merchants.Extensions;
using Caldavex.Module.Merchants.Navigation;
using Caldavex.Module.Merchants.ViewModels.Elements;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Module.Merchants.ViewModels
{
    /// <summary>
    /// View model для партнера
    /// </summary>
    public class MerchantViewModel : BaseCollectionViewModel<MerchantOfferElement>
    {
        /// <summary> Провайдер для работы с приложениями </summary>
        private readonly IAppsInteractionProvider _appsInteractionProvider;
        /// <summary> Бренд </summary>
        private readonly BrandModel _brand;
        /// <summary>
        /// Провайдер для работы с акциями.
        /// </summary>
        private readonly Lazy<IOffersProvider> _offersProviderLazy;

        /// <summary> Конфигурация партнеров </summary>
        private MerchantsConfigurator MerchantsConfigurator { get; set; }

        /// <summary> Имеет изображение бренда </summary>
        public bool HasBrandImage => BrandImageModel?.FileId != null;
        /// <summary> Изображение бренда </summary>
        public ImageModel BrandImageModel { get; }

        /// <summary> Флаг наличия маркера бренда </summary>
        public bool HasBrandMarker => BrandMarker != null;
        /// <summary> Модель изображения маркера бренда </summary>
        public ImageModel BrandMarker { get; }

        /// <summary>
        /// Модель для связи с сервером.
        /// </summary>
        public MerchantInfoModel Entity { get; }

        /// <summary>
        /// Название.
        /// </summary>
        public override string Title => Entity.Title;

        /// <summary>
        /// Адрес.
        /// </summary>
        public virtual string LocationDescriptionText => Entity?.Location?.Description?.Trim() ?? String.Empty;
        /// <summary>
        /// Адрес. Полный.
        /// </summary>
        public virtual string LocationText
        {
            get
            {
                // The title is prefixed only when the configuration explicitly has
                // HideMerchantNames false. If the configurator or its Configuration is null, the
                // null-conditional comparison is false and only the address is returned. Example:
                // Title "Shop" and address "Main St 5" give "Shop, Main St 5".
                if (!String.IsNullOrEmpty(Title) && MerchantsConfigurator?.Configuration?.HideMerchantNames == false)
                {
                    return $"{Title}, {LocationDescriptionText}";
                }
                else
                {
                    return LocationDescriptionText;
                }
            }
        }
        /// <summary>
        /// Описание.
        /// </summary>
        public virtual string Description => Entity?.Description ?? String.Empty;
        /// <summary>
        /// Контакты.
        /// </summary>
        public virtual string Contacts => Entity?.Contacts ?? String.Empty;
        /// <summary> Контакт (телефон) </summary>
        public virtual string ContactsText => !String.IsNullOrEmpty(Contacts) ? this["MerchantDetailsViewModel.Texts.Phone"] + " " + Contacts : "";

        /// <summary> true - Указан контактный телефон </summary>
        public bool HasContacts => !String.IsNullOrEmpty(Contacts);
        /// <summary>
        /// true - указан Адрес текущего филиала/магазина
        /// </summary>
        public bool HasLocation => Entity?.Location != null;

        /// <summary>
        /// Расписание работы в текстовом виде «Пн-Пт: 9:00-18:00, Сб-Вс: 10:00-17:00»
        /// </summary>
        public string WorkTime { get; private set; }

        /// <summary>
        /// Расписание работы в текстовом виде «Пн-Поск 9:00-21:00»
        /// </summary>
        public string WorkTimeOrEverydayString => _workTimeOrEverydayString ?? (_workTimeOrEverydayString = GetWorkTimeOrEveryday());
        
        /// <summary>
        /// Cache for WorkTimeOrEverydayString. An empty string (no schedule) stays cached, while a
        /// null result (WorkTime never set) is recomputed on each read.
        /// </summary>
        private string _workTimeOrEverydayString;
        
        /// <summary>
        /// Статус работы: работает / не работает до Чч:мм
        /// </summary>
        public string WorkUntil => _workUntil ?? (_workUntil = this.GetWorkTimeStatusText());

        /// <summary>
        /// Cache for WorkUntil: once set it is never refreshed, so the status text reflects the
        /// moment of its first read for the life of this instance.
        /// </summary>
        private string _workUntil;

        /// <summary> Указано ли время работы </summary>
        public bool HasWorkTime => !string.IsNullOrEmpty(WorkTime);

        private string _brandTitle;
        /// <summary>
        /// Заголовок бренда.
        /// </summary>
        public string BrandTitle
        {
            get => _brandTitle;
            // SetProperty stores the value and raises the change notification; the constructor
            // sets it from the brand, leaving it null without one.
            set => SetProperty(ref _brandTitle, value);
        }

        private string _brandDescription;
        /// <summary>
        /// Описание бренда.
        /// </summary>
        public string BrandDescription
        {
            get => _brandDescription;
            set => SetProperty(ref _brandDescription, value);
        }

        /// <summary>
        /// Форматированно описание в соответствии с html формой.
        /// </summary>
        public virtual string HtmlDescription()
        {
            // A null description becomes an empty string before the markdown is converted to HTML
            // and trimmed.
            string descriptionStrX = (Entity?.Description ?? String.Empty).MarkdownToHtml().Trim();
            const string tagOpen = "<p>";
            const string tagClose = "</p>";
            string result = descriptionStrX;
            // Trailing paragraph tags are removed one at a time while the text still ends with
            // </p>; ending the loop relies on each DeletedLastHtmlTag call removing that ending.
            while (result.EndsWith(tagClose))
            {
                result = StringsHelper.DeletedLastHtmlTag(result, tagOpen, tagClose);
            }
            return result;
        }

        /// <summary>
        /// Координат 
        /// </summary>
        public double Latitude => Entity.Location.Latitude.GetValueOrDefault();
        /// <summary>
        /// Both coordinates need Entity.Location to be non-null; a missing latitude or longitude
        /// reads as 0 through GetValueOrDefault.
        /// </summary>
        public double Longitude => Entity.Location.Longitude.GetValueOrDefault();
        /// <summary>
        /// Команда: Открыть подробную информации о партнере.
        /// </summary>
        public IMvxCommand OpenDetailsCommand => new MvxAsyncCommand(DoOpenDetailsCommand);
        /// <summary>
        /// Команда: Открыть контакт.
        /// </summary>
        public IMvxCommand OpenContactCommand => new MvxCommand(DoOpenContactCommand);
        /// <summary>
        /// Команда: Проложить маршрут.
        /// </summary>
        public IMvxCommand MapDirectionCommand => new MvxCommand(DoMapDirectionCommand);
        /// <summary>
        /// Команда: Позвонить
        /// </summary>
        public IMvxCommand SendPhoneCommand => new MvxCommand(() =>
        {
            // Dials only when the platform reports phone support, passing Contacts, which is the
            // empty string when the entity has none.
            if (_appsInteractionProvider.IsApplicationCallSupported(ExternalApplicationsEnum.Phone))
            {
                _appsInteractionProvider.OpenCallApplication(ExternalApplicationsEnum.Phone, Contacts);
            }
        });
        /// <summary> true - Поддерживается ли звонок </summary>
        public virtual bool IsPhoneSupported => HasContacts && _appsInteractionProvider.IsApplicationCallSupported(ExternalApplicationsEnum.Phone);

        #region Ctor/Dtor

        /// <summary>
        /// Entity must be non-null, since UpdateSchedule reads Entity.ScheduleModel. Brand may be
        /// null, which leaves every brand-derived property null. The apps provider and the
        /// configurator are resolved here, so they must be registered before construction. The
        /// offers provider is resolved only on first use.
        /// </summary>
        public MerchantViewModel(MerchantInfoModel entity, BrandModel brand)
        {
            Entity = entity;
            _brand = brand;
            BrandTitle = brand?.Name;
            BrandDescription = brand?.Description;
            BrandImageModel = brand?.Images?.GetImageByDescription("300x150");
            BrandMarker = brand?.Images?.GetImageByDescription("marker")?.FileId;
            _appsInteractionProvider = Mvx.IoCProvider.Resolve<IAppsInteractionProvider>();
            _offersProviderLazy = new Lazy<IOffersProvider>(() => Mvx.IoCProvider.Resolve<IOffersProvider>());
            MerchantsConfigurator = Mvx.IoCProvider.GetSingleton<MerchantsConfigurator>();
            UpdateSchedule();
        }

        /// <summary>
        /// Starts a refresh without returning a task, so callers cannot await the end of loading.
        /// </summary>
        public async void ShowRelatedStocks()
        {
            await DoRefreshCommand();
        }

        protected override async Task<IList<MerchantOfferElement>> LoadOnDemandItems(CancellationToken ct = default)
        {
            // Offers are requested for this merchant with the caller's cancellation token. A null
            // result yields an empty list, and each offer is paired with the constructor's brand.
            var offers = await _offersProviderLazy.Value.GetOffersByMerchant(Entity, ct);
            return offers?.Select(x => GetOfferViewModel(x, _brand)).ToList() ?? new List<MerchantOfferElement>();
        }

        /// <summary> Получить ViewModel для акции </summary>
        /// <param name="offer"> Акция </param>
        /// <param name="brand"> Бренд </param>
        /// <returns> Созданная ViewModel </returns>
        protected virtual MerchantOfferElement GetOfferViewModel(OfferModel offer, BrandModel brand) =>
            new MerchantOfferElement(offer, brand);
        #endregion

        #region Протектед

        /// <summary>
        /// Команда: Проложить маршрут.
        /// </summary>
        protected virtual void DoMapDirectionCommand()
        {
            // Does nothing when no IMapDirectionHelper is registered. Otherwise it passes the
            // location, converted to a geo coordinate, together with the title; Entity.Location
            // must be non-null.
            if (Mvx.IoCProvider.TryResolve(out IMapDirectionHelper mapDirectionHelper))
            {
                var mapDirectionContext = new MapDirectionContext(Entity.Location.ToGeoCoordinate())
                {
                    Title = Title
                };
                mapDirectionHelper.Exchange(mapDirectionContext);
            }
        }

        /// <summary>
        /// Команда: Открыть контакт.
        /// </summary>
        protected virtual void DoOpenContactCommand()
        {
            // Resolves the apps provider again rather than using the field, and passes the raw
            // Entity.Contacts, which may be null, rather than the Contacts fallback.
            if (Mvx.IoCProvider.TryResolve(out IAppsInteractionProvider appsInteractionProvider) &&
                appsInteractionProvider.IsApplicationCallSupported(ExternalApplicationsEnum.Phone))
            {
                appsInteractionProvider.OpenCallApplication(ExternalApplicationsEnum.Phone, Entity.Contacts);
            }
        }

        /// <summary>
        /// Команда: Активность по выбору акции.
        /// </summary>
        /// <param name="item"> Элемент, на котором нажали. </param>
        protected override async Task DoItemClickCommand(MerchantOfferElement item)
        {
            try
            {
                // Returns silently if either the navigation service or the brands provider is not
                // registered.
                if (!(Mvx.IoCProvider.TryResolve(out IMvxNavigationService navigationService) &&
                      Mvx.IoCProvider.TryResolve(out IBrandsProvider brandsProvider)))
                    return;

                var allBrands = await brandsProvider.GetActualData();

                var offerBrands = new List<BrandModel>();
                // Keeps those of the offer's brands that also appear in the actual brand list,
                // matched by Id, in the offer's order. Ids that are not found are dropped, so
                // Brands may end up empty.
                foreach (var offerBrand in item.Offer.Brands)
                {
                    var foundBrand = allBrands.FirstOrDefault(x => x.Id == offerBrand.Id);
                    if (foundBrand != null)
                    {
                        offerBrands.Add(foundBrand);
                    }
                }

                var navParams = new OfferDetailsNavParams
                {
                    Offer = item.Offer,
                    Brands = offerBrands,
                    ShowOfferOnMap = true,
                    Reward = item.Offer.RewardThumbnail
                };

                var builder = ViewModelBuilder.For(
                    "OfferDetailsViewModel"
                    );

                var path = builder.BuildAsString();

                // Navigation happens only if the route built for "OfferDetailsViewModel" can be
                // navigated; otherwise the tap has no effect.
                if (await navigationService.CanNavigate(path))
                {
                    await navigationService.Navigate<OfferDetailsNavParams>(path, navParams);
                }
            }
            catch (NoInternetConnectionException e)
            {
                // Only missing connectivity is shown to the user; other exceptions leave the
                // command.
                Alert(e.Message);
            }
        }

        /// <summary>
        /// Команда: Открыть подробную информации о партнере.
        /// </summary>
        protected virtual Task DoOpenDetailsCommand()
        {
            // Passes this instance itself, so the details screen works with the same view model,
            // including its cached schedule texts and loaded offers.
            var navParams = new MerchantDetailsNavParams
            {
                Merchant = this
            };

            return NavigationService.Navigate<MerchantDetailsViewModel, MerchantDetailsNavParams>(navParams);
        }

        #endregion

        #region Методы расширения.

        /// <summary>
        /// Получить статус работы
        /// </summary>
        private string GetWorkUntil() =>
            (this.GetWorkTimeStatus() ? Localize.GetText("Merchants.WorkingNow") : Localize.GetText("Merchants.NotWorkingNow")) + " ";

        /// <summary>
        /// Работает ли каждый день
        /// </summary>
        public bool IsWorkEveryday()
        {
            if (Entity.ScheduleModel == null) return false;
            var model = Entity.ScheduleModel;
            // The result is true only when all seven days are non-null and every interval runs
            // from "00:00" to "00:00". A day with an empty interval list also passes, since All
            // over no items is true. A null Sunday gives false.
            return new[]
            {
                model.Mon,
                model.Tue,
                model.Wed,
                model.Thu,
                model.Fri,
                model.Sat,
                model.Sun,
            }.All(day => day != null && day.All(hours => hours != null && hours.From == "00:00" && hours.To == "00:00"));
        }

        private string GetWorkTimeOrEveryday()
        {
            if (Entity.ScheduleModel == null) return string.Empty;
            // Returns the localized "Merchants.Everyday" text for a round-the-clock schedule, and
            // the merged WorkTime otherwise.
            return IsWorkEveryday() ? this["Merchants.Everyday"] : WorkTime;
        }

        private void UpdateSchedule()
        {
            // Without a schedule, WorkTime stays null and HasWorkTime is false.
            if (Entity.ScheduleModel == null) return;
            var model = Entity.ScheduleModel;

            // Days are numbered by weekday before null days are dropped, so with Tuesday null,
            // Wednesday keeps number 3.
            var workDays = new[]
                {
                    model.Mon,
                    model.Tue,
                    model.Wed,
                    model.Thu,
                    model.Fri,
                    model.Sat,
                    model.Sun
                }
                .Select((x, i) => new { Hours = x, Day = i + 1 })
                .Where(x => x.Hours != null)
                .Select(x =>
                    new WorkDayEntry(x.Day, string.Join(", ", x.Hours.Select(y => $"{y.From} - {y.To}"))))
                .ToArray();

            var workWeekDays = new List<string>();

            // Nothing to show when all seven days are null, since workDays is then empty.
            if (workDays.Length == 0) return;
            // startDay and endDay bound the current run of merged days. Each entry carries its
            // weekday number, 1 for Mon up to 7 for Sun, and its intervals joined by ", ", e.g.
            // "09:00 - 13:00, 14:00 - 18:00".
            var startDay = workDays[0];
            var endDay = startDay;
            // Consecutive days with identical hours are merged, e.g. Mon-Fri "09:00 - 18:00" and
            // Sat-Sun "10:00 - 17:00" give two records joined by "; ". A closed day ends a record.
            foreach (var workDay in workDays.Skip(1))
            {
                // A run breaks when the hours text differs or the day is not the next number.
                // Example: Mon to Wed "09:00 - 18:00" and Thu "10:00 - 16:00". At Thu the text
                // differs, so the Mon-Wed record is written and Thu starts a new run.
                if (workDay.WorkTime != startDay.WorkTime || workDay.Day != endDay.Day + 1)
                {
                    workWeekDays.Add(GetWorkTimeRecordForDates(startDay, endDay));
                    startDay = workDay;
                }
                endDay = workDay;
            }

            // Writes the last run, which the loop never flushes.
            workWeekDays.Add(GetWorkTimeRecordForDates(startDay, endDay));

            WorkTime = string.Join("; ", workWeekDays);
        }
        private string GetWorkTimeRecordForDates(WorkDayEntry startDay, WorkDayEntry endDay)
        {
            string result;
            // A one-day run prints that day alone; a longer run prints its first and last day
            // joined by a hyphen, with the first day's hours, which are equal for every day in the
            // run.
            if (startDay.Day == endDay.Day)
            {
                result = $"{StringsHelper.GetStringFromShortWeekDay(startDay.Day)}: {startDay.WorkTime}";
            }
            else
            {
                result = $"{StringsHelper.GetStringFromShortWeekDay(startDay.Day)}-{StringsHelper.GetStringFromShortWeekDay(endDay.Day)}: {startDay.WorkTime}";
            }
            return result;
        }
        /// <summary>
        /// Pairs a weekday number with its formatted hours. Merging compares WorkTime as ordinal
        /// strings, so "9:00" and "09:00" count as different.
        /// </summary>
        private struct WorkDayEntry
        {
            public WorkDayEntry(int day, string workTime)
            {
                Day = day;
                WorkTime = workTime;
            }

            public int Day { get; }
            public string WorkTime { get; }
        }

        #endregion
    }
}
