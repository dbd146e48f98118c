/*
 * Module configuration for a splash screen: an on/off flag, a display time, greeting texts and
 * limits for morning, day, evening and night, text masks for anonymous and authenticated users,
 * and a local image name and remote GUID image for each time of day.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Core.Configs
{
    public class SplashScreenConfig : IModuleConfiguration
    {
        /// <summary>
        /// The splash screen stays off unless the configuration sets this flag.
        /// </summary>
        public bool EnableSplashScreen { get; set; } = false;

        public int SplashScreenTime { get; set; }

        public string MorningText { get; set; }

        public string DayText { get; set; }

        public string EveningText { get; set; }

        public string NightText { get; set; }

        public string AnonTextMask { get; set; }

        public string AuthTextMask { get; set; }

        public int MorningLimit { get; set; }

        public int DayLimit { get; set; }

        public int EveningLimit { get; set; }

        public int NightLimit { get; set; }

        public string NightLocalImage { get; set; }

        public string MorningLocalImage { get; set; }

        public string DayLocalImage { get; set; }

        public string EveningLocalImage { get; set; }

        public string NightRemoteGUIDImage { get; set; }

        public string MorningRemoteGUIDImage { get; set; }

        public string DayRemoteGUIDImage { get; set; }

        public string EveningRemoteGUIDImage { get; set; }
    }
}
