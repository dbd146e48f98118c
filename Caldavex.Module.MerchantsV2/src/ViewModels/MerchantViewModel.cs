/*
 * Presents one merchant: its name, location, contacts, opening hours, description and offers, with
 * commands to call, get directions and open an offer. The constructor reads the configurator and
 * builds WorkTime from the weekly schedule. WorkTimeOrEverydayString, WorkUntil and
 * HtmlDescription are computed on first read and then cached. LoadOffers must finish before
 * NoOffers and ShowAllOffers mean anything, because it replaces the collection and raises both
 * flags. Clicking an offer fetches the current brands, matches them to the offer and navigates to
 * its details.
 */
using Acr.UserDialogs;
using Caldavex.Core.Contexts;
using Caldavex.Core;
using Caldavex.Core.Enums;
using Caldavex.Core.Exceptions;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation;
using Caldavex.Core.Navigation.NavParams;
using NavigationScheme = Caldavex.Core.Navigation.NavigationScheme;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.MerchantsV2.Configs;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;
using MvvmCross;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;

namespace Caldavex.Module.MerchantsV2.ViewModels
{
    public class MerchantViewModel : BaseViewModel
    {
        /// <summary>
        /// Stands in for a midnight closing time, so "00:00" or "24:00" is compared as 23:59, and a
        /// time such as 23:59:30 falls outside the interval.
        /// </summary>
        static readonly TimeSpan MaxHours = TimeSpan.Parse("23:59");
        private readonly IAppsInteractionProvider _appsInteractionProvider;

        /// <summary>
        /// ShowAllOffers is true for 7 or more offers and false for exactly 6.
        /// </summary>
        public const int MaxOfferItemsInRow = 6;

        private ExtendedObservableCollection<OfferModel> _offers;
        private bool _offersLoaded;
        private string _workTimeOrEverydayString;
        private string _workUntil;
        private string _htmlDescription;

        /// <summary>
        /// Each read of these properties builds a new command object, so a binding keeps whichever
        /// instance it read.
        /// </summary>
        public IMvxCommand OfferClickCommand => new MvxAsyncCommand<OfferModel>(this.DoItemClickCommand);
        public IMvxCommand SendPhoneCommand => new MvxCommand(() =>
        {
            // Does nothing when no phone app is available; Contacts is passed as is, and is empty
            // when the merchant has none.
            if (_appsInteractionProvider.IsApplicationCallSupported(ExternalApplicationsEnum.Phone))
            {
                _appsInteractionProvider.OpenCallApplication(ExternalApplicationsEnum.Phone, Contacts);
            }
        });
        public IMvxCommand MapDirectionCommand => new MvxCommand(DoMapDirectionCommand);

        /// <summary>
        /// False until LoadOffers finishes, so the empty message is not shown during loading.
        /// </summary>
        public bool NoOffers => OffersLoaded && Offers.Count == 0;

        /// <summary>
        /// Нужно ли показывать кнопку "Все предложении (N)"
        /// </summary>
        public bool ShowAllOffers => (Offers?.Count ?? 0) > MaxOfferItemsInRow;

        /// <summary>
        /// Флажок - загружены ли сделки мерчанта.
        /// Используется для отображения сообщения "В данном месте нет предложений."
        /// </summary>
        public bool OffersLoaded
        {
            get => _offersLoaded;
            set => this.SetProperty(ref _offersLoaded, value);
        }

        public ExtendedObservableCollection<OfferModel> Offers
        {
            get => _offers;
            set
            {
                this.SetProperty(ref _offers, value);
                // NoOffers depends on Offers, so its change is raised here; ShowAllOffers is not
                // raised here, and LoadOffers raises it itself.
                this.RaisePropertyChanged(() => NoOffers);
            }
        }

        public MerchantInfoModel Merchant { get; }
        public BrandModel Brand { get; }

        public bool HasBrandMarker => BrandMarker != null;
        public ImageModel BrandMarker { get; }

        public override string Title => Merchant.Title;

        public virtual string Contacts => Merchant?.Contacts ?? string.Empty;

        public bool HasContacts => !string.IsNullOrEmpty(Contacts);

        public string Name
        {
            get
            {
                // A missing configurator or configuration counts as hiding names, so Brand.Name is
                // used then, and also when Title is empty.
                if (!string.IsNullOrEmpty(Title) && !(MerchantsConfigurator?.Configuration?.HideMerchantNames ?? true))
                {
                    return Title;
                }
                return Brand.Name;
            }
        }

        /// <summary>
        /// Cached on first read; a null result, when no day has hours, is recomputed on each read.
        /// </summary>
        public string WorkTimeOrEverydayString => _workTimeOrEverydayString ?? (_workTimeOrEverydayString = GetWorkTimeOrEveryday());

        public virtual string LocationText => Merchant?.Location?.Description?.Trim() ?? string.Empty;

        public virtual string NamedLocationText
        {
            get
            {
                // With names shown, the result is "Title, location"; otherwise it is the trimmed
                // location alone.
                if (!string.IsNullOrEmpty(Title) && !(MerchantsConfigurator?.Configuration?.HideMerchantNames ?? true))
                {
                    return Title + ", " + LocationText;
                }
                return LocationText;
            }
        }

        public string WorkTime { get; private set; }
        /// <summary>
        /// Cached on first read, so the text keeps the open or closed status of that moment and
        /// does not follow the clock.
        /// </summary>
        public string WorkUntil => _workUntil ?? (_workUntil = GetWorkTimeStatusText());

        public string HtmlDescription => _htmlDescription ?? (_htmlDescription = GetHtmlDescription());

        private MerchantsV2Configurator MerchantsConfigurator { get; }

        public MerchantViewModel(MerchantInfoModel merchant, BrandModel brand)
        {
            // Set before anything else, so the offer flags always have a collection to count.
            Offers = new ExtendedObservableCollection<OfferModel>();
            Merchant = merchant;
            Brand = brand;
            _appsInteractionProvider = Mvx.IoCProvider.Resolve<IAppsInteractionProvider>();

            // Null when the brand, its images or an image described "marker" is missing, which
            // makes HasBrandMarker false.
            BrandMarker = brand?.Images?.GetImageByDescription("marker")?.FileId;
            MerchantsConfigurator = Mvx.IoCProvider.GetSingleton<MerchantsV2Configurator>();
            // Runs last and reads Merchant.ScheduleModel directly, so merchant must not be null.
            UpdateSchedule();
        }

        /// <summary>
        /// Builds WorkTime by grouping consecutive days that have identical hours. WorkTime stays
        /// null when there is no schedule or no day has hours.
        /// </summary>
        private void UpdateSchedule()
        {
            if (Merchant.ScheduleModel == null)
            {
                return;
            }

            var schedule = Merchant.ScheduleModel;

            // Day numbers run 1 for Monday to 7 for Sunday. Days with a null schedule are dropped,
            // and a group ends at one. For example, Mon-Fri 09:00 - 18:00 with Sat null and Sun
            // 09:00 - 18:00 gives "Mon-Fri: ...; Sun: ...".
            var mergedDayList = new[] { schedule.Mon, schedule.Tue, schedule.Wed, schedule.Thu, schedule.Fri, schedule.Sat, schedule.Sun }
                .Select((x, i) => new { Hours = x, Day = i + 1 })
                .Where(x => x.Hours != null)
                .Select(x => new WorkDayEntry(x.Day, string.Join(", ", x.Hours.Select(y => y.From + " - " + y.To))))
                .ToArray();
            // No open day, so WorkTime stays null. A day with an empty list of hours is kept, with
            // an empty time string.
            if (mergedDayList.Length == 0)
            {
                return;
            }
            // Схлопывание дней у которых одинаковое время работы и добавление в строку
            List<string> timeWorkSplits = new List<string>();
            // currentDay marks where the open group starts, and lastDay marks its latest member.
            var currentDay = mergedDayList[0];
            var lastDay = currentDay;
            // Only consecutive days with the same hours are merged. A range that repeats after
            // a different or closed day starts a new group.
            foreach (var day in mergedDayList.Skip(1))
            {
                if (day.WorkTime != currentDay.WorkTime || day.Day != lastDay.Day + 1)
                {
                    timeWorkSplits.Add(GetWorkTimeRecordForDates(currentDay, lastDay));
                    currentDay = day;
                }

                lastDay = day;
            }
            // The loop only closes a group when a new one starts, so the final group is added
            // here.
            timeWorkSplits.Add(GetWorkTimeRecordForDates(currentDay, lastDay));
            WorkTime = string.Join("; ", timeWorkSplits);
        }

        /// <summary>
        /// True only when all seven days are present and each of their intervals is 00:00 - 00:00.
        /// A day with an empty list also passes, because All over an empty list is true.
        /// </summary>
        private bool IsWorkEveryday()
        {
            if (Merchant.ScheduleModel == null)
            {
                return false;
            }
            var schedule = Merchant.ScheduleModel;
            return new[] { schedule.Mon, schedule.Tue, schedule.Wed, schedule.Thu, schedule.Fri, schedule.Sat, schedule.Sun }
                .All(day => day != null && day.All(hours => hours != null && hours.From == "00:00" && hours.To == "00:00"));
        }

        /// <summary>
        /// Gives the everyday text for a round-the-clock schedule; otherwise it gives the grouped
        /// WorkTime, which may be null.
        /// </summary>
        private string GetWorkTimeOrEveryday()
        {
            if(Merchant.ScheduleModel == null)
            {
                return string.Empty;
            }
            if (!IsWorkEveryday())
            {
                return WorkTime;
            }
            return Localize.GetText("Merchants.Everyday");
        }

        /// <summary>
        /// With days 1 to 5 the text is the short names of days 1 and 5 joined by "-", then ": "
        /// and the start day's hours, which match the whole group.
        /// </summary>
        private string GetWorkTimeRecordForDates(WorkDayEntry startDay, WorkDayEntry endDay)
        {
            if (startDay.Day == endDay.Day)
            {
                return StringsHelper.GetStringFromShortWeekDay(startDay.Day) + ": " + startDay.WorkTime;
            }
            var startDayAsString = StringsHelper.GetStringFromShortWeekDay(startDay.Day);
            var endDayAsString = StringsHelper.GetStringFromShortWeekDay(endDay.Day);
            return startDayAsString + "-" + endDayAsString + ": " + startDay.WorkTime;
        }
        
        /// <summary>
        /// Returns one of these: the everyday text, open until the current interval ends, closed
        /// until today's first opening, closed until tomorrow's first opening, or simply closed.
        /// </summary>
        private string GetWorkTimeStatusText()
        {
            if (IsWorkEveryday())
                return Localize.GetText("Merchants.Everyday") ?? "";
            
            var schedule = Merchant.ScheduleModel;
            if (schedule == null)
                return "";

            // Starts from Sunday so that DayOfWeek, which runs from Sunday = 0 to Saturday = 6,
            // indexes the array directly.
            var timeWork = new[] { schedule.Sun, schedule.Mon, schedule.Tue, schedule.Wed, schedule.Thu, schedule.Fri, schedule.Sat };
            var info = timeWork[(int)DateTime.Now.DayOfWeek];
            if (info == null || info.Count <= 0)
                return Localize.GetText("Merchants.NotWorkingNow");
            
            var time = DateTime.Now.TimeOfDay;
            // Проверка входит ли текущее время в диапазон работы 
            foreach (var workTime in info)
            {
                var fromAt = TimeSpan.Parse(workTime.From);
                // A closing time of 00:00 is shown as 24:00 and compared as 23:59, so 10:00 -
                // 00:00 at 23:00 gives working until 24:00.
                var toAt = workTime.To == "00:00" ? "24:00" : workTime.To;
                var untilAt = toAt == "24:00" ? MaxHours : TimeSpan.Parse(toAt);
                if (time >= fromAt && time <= untilAt)
                {
                    return $"{Localize.GetText("Merchants.WorkingNow")} {Localize.GetText("Merchants.Until")} {toAt}";
                }
            }
            
            // Если время меньше начала работы
            if (time < TimeSpan.Parse(info.First().From))
            {
                return $"{Localize.GetText("Merchants.NotWorkingNow")} {Localize.GetText("Merchants.Until")} {info.First().From}";
            }

            // Если время больше конца работы
            var endTimeToday = info.Last().To == "00:00" ? MaxHours : TimeSpan.Parse(info.Last().To);
            // The last interval's end is the closing time, with 00:00 read as 23:59.
            if (time > endTimeToday)
            {
                // After closing, the text shows the first opening time of the next day, if it
                // opens. From Saturday, (6 + 1) % 7 wraps round to Sunday.
                var nextInfo = timeWork[(int)(DateTime.Now.DayOfWeek + 1) % timeWork.Length];
                if (nextInfo == null || nextInfo.Count <= 0)
                    return Localize.GetText("Merchants.NotWorkingNow") ?? "";
                return $"{Localize.GetText("Merchants.NotWorkingNow")} {Localize.GetText("Merchants.Until")} {nextInfo.First().From}";
            }
            
            // Reached when the current time falls in a gap between two intervals of the same day.
            return Localize.GetText("Merchants.NotWorkingNow") ?? "";
        }

        /// <summary>
        /// Keeps only the backend brands whose Id matches a brand on the offer, in the offer's
        /// order, and drops unknown ones. The finally block hides the loading indicator on every
        /// exit, including the early return when a service cannot be resolved. Only
        /// NoInternetConnectionException becomes an alert; other exceptions propagate.
        /// </summary>
        protected async Task DoItemClickCommand(OfferModel item)
        {
            try
            {
                UserDialogs.Loading().Show();
                if (!Mvx.IoCProvider.TryResolve(out IMvxNavigationService navigationService)
                    || !Mvx.IoCProvider.TryResolve(out IBrandsProvider brandsProvider))
                    return;

                var brandsFromBackend = await brandsProvider.GetActualData();

                var offerBrands = new List<BrandModel>();

                foreach (var offerBrand in item.Brands)
                {
                    var brand = brandsFromBackend.FirstOrDefault(x => x.Id == offerBrand.Id);
                    if (brand != null)
                        offerBrands.Add(brand);
                }

                var navParams = new OfferDetailsNavParams
                {
                    Offer = item,
                    Brands = offerBrands,
                    ShowOfferOnMap = true,
                    Reward = item.RewardThumbnail
                };

                var path = NavigationScheme.ViewModelBuilder.For("OfferDetailsViewModel").BuildAsString();

                // Navigation is skipped without a message when CanNavigate refuses the path.
                if (await navigationService.CanNavigate(path))
                    await navigationService.Navigate(path, navParams);
            }
            catch (NoInternetConnectionException ex)
            {
                base.Alert(ex.Message);
            }
            finally
            {
                UserDialogs.Loading().Hide();                
            }
        }

        /// <summary>
        /// Does nothing when no direction helper is registered; otherwise the destination is the
        /// merchant's location, with Title.
        /// </summary>
        protected virtual void DoMapDirectionCommand()
        {
            if (!Mvx.IoCProvider.TryResolve(out IMapDirectionHelper mapDirectionHelper))
                return;

            var context = new MapDirectionContext(Merchant.Location.ToGeoCoordinate()) { Title = Title };

            mapDirectionHelper.Exchange(context);
        }

        /// <summary>
        /// Pairs a day number, 1 for Monday to 7 for Sunday, with that day's intervals joined into
        /// one string, so two days match when their text is equal.
        /// </summary>
        readonly struct WorkDayEntry
        {
            public WorkDayEntry(int day, string workTime)
            {
                Day = day;
                WorkTime = workTime;
            }

            public int Day { get; }

            public string WorkTime { get; }
        }

        /// <summary>
        /// Converts the markdown description to HTML, where a null description gives an empty
        /// string. It then calls DeletedLastHtmlTag with the paragraph tags for as long as the text
        /// still ends with &lt;/p&gt;.
        /// </summary>
        protected virtual string GetHtmlDescription()
        {
            string htmlString = (Merchant?.Description ?? string.Empty).MarkdownToHtml().Trim();

            const string paragraphOpenTag = "<p>", paragraphCloseTag = "</p>";

            while (htmlString.EndsWith(paragraphCloseTag))
                htmlString = htmlString.DeletedLastHtmlTag(paragraphOpenTag, paragraphCloseTag);

            return htmlString;
        }

        /// <summary>
        /// The boolean form of the status text: true for a round-the-clock schedule, or when the
        /// current time falls inside one of today's intervals. It is not cached, and it reads a
        /// closing time of both 00:00 and 24:00 as 23:59.
        /// </summary>
        public bool GetWorkTimeStatus()
        {
            if (IsWorkEveryday())
                return true;
            
            var schedule = Merchant.ScheduleModel;
            if (schedule == null)
                return false;

            var timeWork = new[] { schedule.Sun, schedule.Mon, schedule.Tue, schedule.Wed, schedule.Thu, schedule.Fri, schedule.Sat };
            var info = timeWork[(int)DateTime.Now.DayOfWeek];
            if (info == null || info.Count <= 0)
                return false;

            var time = DateTime.Now.TimeOfDay;
            foreach (var workTime in info)
            {
                var fromAt = TimeSpan.Parse(workTime.From);
                var toAt = workTime.To == "24:00" || workTime.To == "00:00" ? MaxHours : TimeSpan.Parse(workTime.To);
                if (time >= fromAt && time <= toAt)
                {
                    return time >= fromAt && time <= toAt;
                }
            }

            return false;
        }

        /// <summary>
        /// The whole collection is replaced rather than filled, so views must bind to the new
        /// instance. The Offers setter raises NoOffers before OffersLoaded is set, which is why
        /// NoOffers is raised again here. A provider exception leaves OffersLoaded false.
        /// </summary>
        public async Task LoadOffers(CancellationToken ct = default)
        {
            var offers = await Mvx.IoCProvider.Resolve<IOffersProvider>().GetOffersByMerchant(Merchant, ct);
            Offers = new ExtendedObservableCollection<OfferModel>(offers);
            OffersLoaded = true;
            await RaisePropertyChanged(() => NoOffers);
            await RaisePropertyChanged(() => ShowAllOffers);
        }
    }
}
