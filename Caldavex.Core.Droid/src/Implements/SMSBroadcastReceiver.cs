/*
 * Receives the Play Services SMS Retriever broadcast, pulls the first run of 4 to 10 digits from
 * the message, and publishes it as an SMSCodeMessage through the MvvmCross messenger. Other
 * actions, missing extras, non-success statuses, messages without digits and an unresolved
 * messenger all end without publishing.
 */
using Android.App;
using Android.Content;
using Android.Gms.Auth.Api.Phone;
using System.Text.RegularExpressions;
using Caldavex.Core.Messages;
using MvvmCross.Plugin.Messenger;
using MvvmCross;

namespace Caldavex.Core.Droid.Implements
{
    [BroadcastReceiver(Enabled = true), IntentFilter(new[] { SmsRetriever.SmsRetrievedAction })]
    public class SMSBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action != SmsRetriever.SmsRetrievedAction)
            {
                return;
            }

            var extras = intent.Extras;
            if (extras == null)
            {
                return;
            }

            // The status extra is cast directly, so a missing or different extra throws here.
            var status = (Android.Gms.Common.Apis.Statuses)extras.Get(SmsRetriever.ExtraStatus);
            var statusCode = status.StatusCode;

            switch (statusCode)
            {
                case Android.Gms.Common.Apis.CommonStatusCodes.Success:
                    // Get SMS message contents
                    var messageString = (string)extras.Get(SmsRetriever.ExtraSmsMessage);
                    // The match takes the first digit run, capped at 10 digits, so "code 123456
                    // sent" gives "123456" and a 12-digit run gives its first 10 digits. A null
                    // message becomes empty and yields no match.
                    var smsCode = new Regex(@"\d{4,10}").Match(messageString ?? string.Empty).Value;

                    //Send message to view
                    if (!string.IsNullOrEmpty(smsCode) && Mvx.IoCProvider.TryResolve<IMvxMessenger>(out var messenger))
                    {
                        messenger.Publish(new SMSCodeMessage(this, smsCode));
                    }
                    break;
            }
        }
    }
}
