// Stand-in for Google Play services' SMS retriever (not served here): a started retriever takes the next SMS the phone's host delivers and broadcasts it to the app's receivers.
using Android.Content;
using Android.Gms.Common.Apis;
using Android.OS;

namespace Android.Gms.Common.Apis
{
	public static class CommonStatusCodes
	{
		public const int Success = 0;
	}

	public sealed class Statuses : Java.Lang.Object, IParcelable
	{
		internal Statuses(int statusCode) => StatusCode = statusCode;

		public int StatusCode { get; }

		public int DescribeContents() => 0;

		public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
		{
		}
	}
}

namespace Android.Gms.Auth.Api.Phone
{
	public static class SmsRetriever
	{
		public const string SmsRetrievedAction = "com.google.android.gms.auth.api.phone.SMS_RETRIEVED";
		public const string ExtraSmsMessage = "com.google.android.gms.auth.api.phone.EXTRA_SMS_MESSAGE";
		public const string ExtraStatus = "com.google.android.gms.auth.api.phone.EXTRA_STATUS";

		internal static Context Listener;

		public static SmsRetrieverClient GetClient(Context context) => new SmsRetrieverClient(context);

		// The phone's host receives an SMS. A started retriever (one SMS each start, as on the phone) broadcasts it with a
		// success status; false when none was listening.
		internal static bool DeliverSms(string message)
		{
			var context = Listener;
			Listener = null;
			if (context == null)
				return false;
			var extras = new Bundle();
			extras.PutString(ExtraSmsMessage, message);
			extras.PutParcelable(ExtraStatus, new Statuses(CommonStatusCodes.Success));
			context.SendBroadcast(new Intent(SmsRetrievedAction).PutExtras(extras));
			return true;
		}
	}

	public class SmsRetrieverClient : Java.Lang.Object
	{
		private readonly Context context;

		internal SmsRetrieverClient(Context context) => this.context = context;

		public void StartSmsRetriever() => SmsRetriever.Listener = context;
	}
}
