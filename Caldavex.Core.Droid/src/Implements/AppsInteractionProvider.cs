/*
 * Checks whether the device can place a call or send a message through the phone, email or a
 * messenger package, and launches the matching Android activity for a given number or address. The
 * public Open methods dispatch on the enum value to one private launcher per channel. Each
 * launcher builds an Intent from a URI scheme and starts it on the current top activity, so an
 * MvvmCross top activity must be available. Support checks turn any exception into false, while
 * launchers only log a missing target activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.Net;
using Android.Telephony;
using Caldavex.Core.Enums;
using Caldavex.Core.Providers.Interfaces;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Platforms.Android;
using Uri = Android.Net.Uri;

namespace Caldavex.Core.Droid.Implements
{
    public class AppsInteractionProvider: IAppsInteractionProvider
    {

        private ILogger _logger;
        /// <summary>
        /// Resolved from the IoC container on first use and cached, so the logger factory only has
        /// to be registered before the first failure is logged.
        /// </summary>
        protected ILogger Logger => _logger ??= Mvx.IoCProvider.Resolve<Microsoft.Extensions.Logging.ILoggerFactory>().CreateLogger(nameof(AppsInteractionProvider));

        /// <summary>
        /// Looked up again on every access, so each call uses whichever activity is on top at that
        /// moment rather than a stored reference.
        /// </summary>
        private static Activity TopActivity => Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

        /// <summary>
        /// Returns false for any failure, including an unsupported enum value and a package that is
        /// not installed, because every exception is swallowed by the catch below.
        /// </summary>
        public bool IsApplicationCallSupported(ExternalApplicationsEnum application)
        {
            try
            {
                var packageName = "";

                switch (application)
                {
                    case ExternalApplicationsEnum.DeviceCall:
                        var telephonyManager = (TelephonyManager)TopActivity.GetSystemService(Context.TelephonyService);
                        // A phone call counts as supported when the SIM reports Ready or the
                        // device declares the telephony feature, so a telephony-capable device
                        // with no SIM still passes.
                        return telephonyManager != null && (telephonyManager.SimState == SimState.Ready ||
                            TopActivity.PackageManager.HasSystemFeature(PackageManager.FeatureTelephony));

                    case ExternalApplicationsEnum.Skype:
                        packageName = "com.skype.raider";
                        break;
                    case ExternalApplicationsEnum.Viber:
                        packageName = "com.viber.voip";
                        break;
                    // Reaches the catch block like any other exception, so callers see false
                    // rather than an error.
                    default: throw new ArgumentOutOfRangeException(paramName: nameof(application), application, null);
                }

                // GetApplicationInfo throws NameNotFoundException when the package is absent, and
                // the catch block turns that into false.
                return TopActivity.PackageManager.GetApplicationInfo(packageName, 0) != null; 
            }
            catch (Exception e)
            {
                return false;
            }
        }


        /// <summary>
        /// SMS and email report true without a check; only the two messenger cases look up their
        /// package. Any exception ends in false.
        /// </summary>
        public bool IsApplicationSendSupported(ExternalApplicationsEnum application)
        {
            try
            {
                var packageName = "";

                switch (application)
                {
                    case ExternalApplicationsEnum.DeviceCall:
                        return true;
                    case ExternalApplicationsEnum.Viber:
                        packageName = "com.viber.voip";
                        break;
                    case ExternalApplicationsEnum.Skype:
                        packageName = "com.skype.raider";
                        break;
                    case ExternalApplicationsEnum.Email:
                        return true;
                }

                return TopActivity.PackageManager.GetApplicationInfo(packageName, 0) != null;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Dispatches on the enum value. Site goes to the same email composer as Email, and values
        /// with no case do nothing.
        /// </summary>
        public void OpenSendApplication(ExternalApplicationsEnum application, string applicationNumber,
            string theme = "", string message = "")
        {
            switch (application)
            {
                case ExternalApplicationsEnum.DeviceCall:
                    OpenSmsSend(applicationNumber);
                    break;
                case ExternalApplicationsEnum.Viber:
                    OpenViberSend(applicationNumber);
                    break;
                case ExternalApplicationsEnum.Skype:
                    OpenSkypeSend(applicationNumber);
                    break;
                case ExternalApplicationsEnum.Email:
                    OpenEmailSend(applicationNumber, theme, message);
                    break;
                case ExternalApplicationsEnum.Site:
                    OpenEmailSend(applicationNumber, theme, message);
                    break;
            }
        }

        /// <summary>
        /// Values with no case, such as Email, do nothing.
        /// </summary>
        public void OpenCallApplication(ExternalApplicationsEnum application, string applicationNumber)
        {
            switch (application)
            {
                case ExternalApplicationsEnum.DeviceCall:
                    OpenPhoneCall(applicationNumber);
                    break;
                case ExternalApplicationsEnum.Viber:
                    OpenViberCall(applicationNumber);
                    break;
                case ExternalApplicationsEnum.Skype:
                    OpenSkypeCall(applicationNumber);
                    break;
            }
        }

        private void OpenPhoneCall(string phoneNumber)
        {
            try
            {
                // ActionDial opens the dialer with the number filled in and leaves placing the
                // call to the user, so no call permission is needed.
                var phoneCallintent = new Intent(Intent.ActionDial);
                phoneCallintent.SetData(Uri.Parse("tel:" + phoneNumber));
                TopActivity.StartActivity(phoneCallintent);
            }
            catch (ActivityNotFoundException exception)
            {
                Logger.LogError($"Open dial failed {exception}");
            }
        }

        private void OpenSkypeCall(string skypeNumber)
        {
            try
            {
                var intent = new Intent(Intent.ActionView);
                // The "?call" query asks the app to start a call; OpenSkypeSend uses "?chat" with
                // the same scheme.
                intent.SetData(Uri.Parse("skype:" + skypeNumber + "?call"));
                TopActivity.StartActivity(intent);
            }
            catch (ActivityNotFoundException exception)
            {
                Logger.LogError($"Skype call failed {exception}");
            }
        }

        private void OpenViberCall(string viberNumber)
        {
            try
            {
                // Uses an action and MIME type specific to the messenger package together with a
                // tel: URI; the extras are passed as-is to that app.
                var intent = new Intent("com.viber.voip.action.CALL");
                intent.SetType("vnd.android.cursor.item/vnd.com.viber.voip.call");
                intent.SetData(Uri.Parse("tel:" + viberNumber));
                intent.PutExtra("external_call", true);
                intent.PutExtra("contact_id", -1L);
                TopActivity.StartActivity(intent);
            }
            catch (ActivityNotFoundException exception)
            {
                Logger.LogError($"Viber call failed {exception}");
            }
        }

        private void OpenEmailSend(string targetMail, string theme = "", string message = "")
        {
            try
            {
                var intent = new Intent(Intent.ActionSend);
                intent.SetType("text/html");
                // ExtraEmail must be a string array, so the single address is wrapped in one.
                intent.PutExtra(Intent.ExtraEmail, new[] { targetMail });
                intent.PutExtra(Intent.ExtraSubject, theme);
                intent.PutExtra(Intent.ExtraText, message);
                // Wrapping the intent in a chooser lets the user pick the mail client each time
                // instead of relying on a default handler.
                var emailIntent = Intent.CreateChooser(intent, "Отправить письмо с помощью...");
                TopActivity.StartActivity(emailIntent);
            }
            catch (ActivityNotFoundException exception)
            {
                Logger.LogError($"Send email failed {exception}");
            }
        }

        private void OpenSmsSend(string phoneNumber)
        {
            try
            {
                var intent = new Intent(Intent.ActionView);
                // Opens the default messaging app on a conversation with this number.
                intent.SetData(Uri.Parse("sms:" + phoneNumber));
                TopActivity.StartActivity(intent);
            }
            catch (ActivityNotFoundException exception)
            {
                Logger.LogError($"Open sms failed {exception}");
            }
        }

        private void OpenSkypeSend(string skypeNumber)
        {
            try
            {
                var intent = new Intent(Intent.ActionView);
                intent.SetData(Uri.Parse("skype:" + skypeNumber + "?chat"));
                TopActivity.StartActivity(intent);
            }
            catch (ActivityNotFoundException exception)
            {
                Logger.LogError($"Skype send failed {exception}");
            }
        }

        private void OpenViberSend(string viberNumber)
        {
            try
            {
                // SendTo with an sms: URI, limited by SetPackage to the messenger package, opens a
                // chat in that app instead of the system SMS app.
                var viberIntent = new Intent(Intent.ActionSendto);
                viberIntent.AddCategory(Intent.CategoryDefault);
                viberIntent.SetPackage("com.viber.voip");
                viberIntent.SetData(Uri.Parse("sms:" + viberNumber));
                TopActivity.StartActivity(viberIntent);
            }
            catch (ActivityNotFoundException exception)
            {
                Logger.LogError($"Viber call failed {exception}");
            }
        }

    }
}
