/*
 * Shows a greeting splash whose text and image follow the time of day, then moves to the main
 * screen. The constructor builds up to four time-of-day cells from SplashScreenConfig and keeps
 * those with a set limit. CurrentCell picks the cell for the current hour, and WelcomeString
 * formats it, adding the user's name when signed in. ViewAppeared waits the configured time before
 * changing presentation.
 */
using Acr.UserDialogs;
using Caldavex.Core.Configs;
using Caldavex.Core.Navigation.Hints;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.PublicApi.SDK;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Caldavex.Core.ViewModels.Screens
{
    public class SplashscreenViewModel : BaseViewModel
    {
        public SplashscreenViewModel(ICurrentUserContext userContext, SplashScreenConfigurator splashScreenConfigurator)
        {
            this.userContext = userContext;

            // Must be assigned before ConstructCurrentTimeOfDday, since Config reads it.
            SplashScreenConfigurator = splashScreenConfigurator;

            ConstructCurrentTimeOfDday();
            // A limit of -1 drops that period. The order is night, morning, day, evening, which
            // CurrentCell walks cyclically, and at least one cell must remain.
            TimeOfDayCells = new List<TimeOfDayCell> { NightCell, MorningCell, DayCell, EveningCell }.Where(x => x.TimeLimit != -1).ToList();
        }

        private SplashScreenConfigurator SplashScreenConfigurator { get; }
        private SplashScreenConfig Config => SplashScreenConfigurator.Configuration;

        //used up for generate image'n'text for declared times
        private TimeOfDayCell MorningCell { get; set; }
        private TimeOfDayCell DayCell { get; set; }
        private TimeOfDayCell EveningCell { get; set; }
        private TimeOfDayCell NightCell { get; set; }

        /// <summary>
        /// A cell is current when the hour lies from the previous cell's limit up to, but not
        /// including, its own. With limits night 6, morning 12, day 18 and evening 23, hour 9 falls
        /// in 6..12 and gives morning. Hour 2 matches no ascending pair, so the evening-to-night
        /// pair 23..6 is shifted to 23..30, hour 2 becomes 26, and night is returned.
        /// </summary>
        public TimeOfDayCell CurrentCell
        {
            get
            {
                if (TimeOfDayCells.Count == 1)
                {
                    return TimeOfDayCells.First();
                }

                var hours = DateTime.Now.TimeOfDay.Hours;

                for (int i = 1; i <= TimeOfDayCells.Count; i++)
                {
                    //Tricks with 24-level clock system will make it cyclical
                    var a = TimeOfDayCells[(i - 1) % TimeOfDayCells.Count].TimeLimit;
                    var newHours = hours;

                    var b = TimeOfDayCells[(i) % TimeOfDayCells.Count].TimeLimit;
                    // When the next limit is smaller, the range crosses midnight, so the end and
                    // the early hours are moved 24 hours later.
                    if (b < a)
                    {
                        if (newHours < b)
                            newHours += 24;
                        b += 24;
                    }

                    if ((a <= newHours) && (newHours < b))
                    {
                        return TimeOfDayCells[(i) % TimeOfDayCells.Count];
                    }
                }
                // Reached when no range holds the hour, for example when every limit is equal.
                return TimeOfDayCells.First();
            }
        }

        public readonly IList<TimeOfDayCell> TimeOfDayCells;

        private readonly ICurrentUserContext userContext;

        public string WelcomeString
        {
            get
            {
                // Signed-in users get AuthTextMask with the cell title as argument 0 and the first
                // name as argument 1. Other users get AnonTextMask with the title only.
                if (userContext.CurrentUser != null && userContext.CurrentUser.IsAuth)
                {
                    var name = userContext.CurrentUser.FirstName;
                    return string.Format(Config.AuthTextMask, CurrentCell.Title, name);
                }
                return string.Format(Config.AnonTextMask, CurrentCell.Title);
            }
        }

        /// <summary>
        /// Static, so it stays true for the rest of the process once any splash has appeared.
        /// </summary>
        public static bool IsShown = false;

        public override void ViewAppeared()
        {
            base.ViewAppeared();
            IsShown = true;
            Task.Run(async () =>
            {
                // SplashScreenTime is in seconds. The wait runs on a worker task so ViewAppeared
                // returns at once.
                await Task.Delay(TimeSpan.FromSeconds(Config.SplashScreenTime));

                await NavigationService.ChangePresentation(new ToMainPresentationHint());
            });
        }

        private void ConstructCurrentTimeOfDday()
        {
            // Each cell uses the remote image GUID when one is configured, with the local image as
            // placeholder, and otherwise the local image alone. A GUID string that does not parse
            // makes the Guid constructor throw.
            NightCell = new TimeOfDayCell()
            {
                ID = 1,
                Title = Config.NightText,
                TimeLimit = Config.NightLimit,
                Image = !string.IsNullOrEmpty(Config.NightRemoteGUIDImage)
                   ? new Models.ImageModel(new Guid(Config.NightRemoteGUIDImage)) { Placeholder = Config.NightLocalImage }
                   : new Models.ImageModel(Config.NightLocalImage) { Placeholder = Config.NightLocalImage }
            };

            MorningCell = new TimeOfDayCell()
            {
                ID = 2,
                Title = Config.MorningText,
                TimeLimit = Config.MorningLimit,
                Image = !string.IsNullOrEmpty(Config.MorningRemoteGUIDImage)
                   ? new Models.ImageModel(new Guid(Config.MorningRemoteGUIDImage)) { Placeholder = Config.MorningLocalImage }
                   : new Models.ImageModel(Config.MorningLocalImage) { Placeholder = Config.MorningLocalImage }
            };

            DayCell = new TimeOfDayCell()
            {
                ID = 3,
                Title = Config.DayText,
                TimeLimit = Config.DayLimit,
                Image = !string.IsNullOrEmpty(Config.DayRemoteGUIDImage)
                   ? new Models.ImageModel(new Guid(Config.DayRemoteGUIDImage)) { Placeholder = Config.DayLocalImage }
                   : new Models.ImageModel(Config.DayLocalImage) { Placeholder = Config.DayLocalImage }
            };

            EveningCell = new TimeOfDayCell()
            {
                ID = 4,
                Title = Config.EveningText,
                TimeLimit = Config.EveningLimit,
                Image = !string.IsNullOrEmpty(Config.EveningRemoteGUIDImage)
                   ? new Models.ImageModel(new Guid(Config.EveningRemoteGUIDImage)) { Placeholder = Config.EveningLocalImage }
                   : new Models.ImageModel(Config.EveningLocalImage) { Placeholder = Config.EveningLocalImage }
            };
        }
    }

    public class TimeOfDayCell
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public Models.ImageModel Image { get; set; }
        public int TimeLimit { get; set; }
    }
}
