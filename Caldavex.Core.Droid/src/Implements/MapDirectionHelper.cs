/*
 * Opens directions to a coordinate in an installed maps app on Android. Exchange gets the current
 * top activity from the MvvmCross IoC container and tries Google Maps, then Yandex Maps. If
 * neither works, it shows a localized alert. Each Try method builds a destination URI with "." as
 * the decimal separator, checks that some app resolves the intent, and starts it on the given
 * activity. Any exception thrown along the way makes Exchange return false.
 */
using System.Globalization;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Net;
using Caldavex.Core.Contexts;
using Caldavex.Core.Helpers.Interfaces;
using MvvmCross;
using MvvmCross.Platforms.Android;

namespace Caldavex.Core.Droid.Implements
{
    public class MapDirectionHelper : IMapDirectionHelper
    {
        /// <summary>
        /// Resolved on each access. It is null when the tracker holds no activity, and the later
        /// PackageManager access then throws inside Exchange's try, giving false.
        /// </summary>
        private Activity TopActivity => Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>()?.Activity;

        private IUserDialogs UserDialogs => Mvx.IoCProvider.Resolve<IUserDialogs>();

        /// <summary>
        /// Tries Google Maps first, then Yandex Maps, and shows an alert only when neither can
        /// handle the intent.
        /// </summary>
        public bool Exchange(MapDirectionContext context)
        {
            try
            {
                // Read once so both attempts use the same activity.
                var topActivity = TopActivity;

                if (TryOpenGoogleMap(context, topActivity))
                {
                    return true;
                }
                if (TryOpenYandexMap(context, topActivity))
                {
                    return true;
                }

                UserDialogs.Alert(Localize.GetText("MapsRoute.Message"), Localize.GetText("MapsRoute.Title"), Localize.GetText("Dialogs.Buttons.OK"));
                // Returns false even though the alert was shown, so callers know no maps app
                // opened.
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        private bool TryOpenGoogleMap(MapDirectionContext context, Activity activity)
        {
            // A fixed "." separator keeps coordinates valid in the URL whatever the device locale;
            // 55.75 never becomes "55,75".
            NumberFormatInfo commaSeparatedNumberFormat = new NumberFormatInfo
            {
                NumberDecimalSeparator = "."
            };

            var intent = new Intent(Intent.ActionView,
                  Uri.Parse("http://maps.google.com/maps?daddr=" +
                  context.Coordinate.Latitude.ToString(commaSeparatedNumberFormat) + "," +
                  context.Coordinate.Longitude.ToString(commaSeparatedNumberFormat)));
            // Starts only if some app handles the intent, which avoids ActivityNotFoundException.
            if (intent.ResolveActivity(activity.PackageManager) == null)
            {
                return false;
            }
            activity.StartActivity(intent);
            return true;
        }

        private bool TryOpenYandexMap(MapDirectionContext context, Activity activity)
        {
            NumberFormatInfo commaSeparatedNumberFormat = new NumberFormatInfo
            {
                NumberDecimalSeparator = "."
            };

            var intent = new Intent(Intent.ActionView,
                    Uri.Parse("yandexmaps://maps.yandex.ru/?" +
                    "rtext=~" +
                    context.Coordinate.Latitude.ToString(commaSeparatedNumberFormat) + "," +
                    context.Coordinate.Longitude.ToString(commaSeparatedNumberFormat)));
            // A null result here is what lets Exchange fall through to the alert.
            if (intent.ResolveActivity(activity.PackageManager) == null)
            {
                return false;
            }
            activity.StartActivity(intent);
            return true;
            
        }
    }
}
