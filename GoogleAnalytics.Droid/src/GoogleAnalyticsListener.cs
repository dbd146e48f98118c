/*
 * Forwards analytics calls to Firebase Analytics on Android, but only when IAppSettings resolves
 * from the MvvmCross IoC container and its Google analytics flag is on; otherwise calls do
 * nothing. The Track methods build an event name and string parameters and send them through
 * LogEvent.
 */
using Android.Runtime;
using Android.OS;
using Firebase.Analytics;
using Caldavex.Core.Listeners.Interfaces;
using Caldavex.Core.Settings.Interfaces;
using System;
using System.Collections.Generic;
using Android.App;
using MvvmCross;

namespace GoogleAnalytics.Droid
{
    [Preserve(AllMembers = true)]
    public class GoogleAnalyticsListener : IAnalyticsListener
	{
		private FirebaseAnalytics FirebaseAnalytic { get; set; }

		public GoogleAnalyticsListener()
		{
			if (Mvx.IoCProvider.TryResolve(out IAppSettings configuration) && configuration.Environment.Analytics.Google.Enable)
			{
				FirebaseAnalytic = FirebaseAnalytics.GetInstance(Application.Context);
			}
		}

		public void SetUserId(string userId)
		{
			if (Mvx.IoCProvider.TryResolve(out IAppSettings configuration) && configuration.Environment.Analytics.Google.Enable)
			{
				FirebaseAnalytics instance = FirebaseAnalytics.GetInstance(Application.Context);
				instance.SetUserId(userId);
			}
		}

		public void LogEvent(string eventId, IDictionary<string, string> parameters)
		{
			// Settings are resolved again on every call, so a missing registration or a disabled
			// flag at that moment makes the call a no-op.
			if (Mvx.IoCProvider.TryResolve(out IAppSettings configuration) && configuration.Environment.Analytics.Google.Enable)
			{
				FirebaseAnalytics instance = FirebaseAnalytics.GetInstance(Application.Context);
				if (parameters is null)
				{
					instance.LogEvent(eventId, null);
				}
				else
				{
					// Each entry becomes a string value under its own key, while a null dictionary
					// sends the event with no parameters.
					Bundle bundle = new Bundle();
					foreach (var item in parameters)
					{
						bundle.PutString(item.Key, item.Value);
					}
					instance.LogEvent(eventId, bundle);
				}
			}
		}

		public void TrackCampaign(string uri)
		{
			LogEvent("uri", new Dictionary<string, string>(1) { { "uri", uri } });
		}

		public void TrackEvent(string eventCategory, string eventName, IDictionary<string, string> properties = null)
		{
			// Category "nav" with name "open" gives "nav_open"; a null or empty category leaves
			// just "open".
			LogEvent(string.IsNullOrEmpty(eventCategory) ? eventName : $"{eventCategory}_{eventName}", properties);
		}

		public void TrackException(Exception exception, bool fatal = false)
		{
			// The event name is "exception_" plus the flag's text, such as "exception_False", and
			// the exception message is the only parameter.
			LogEvent(string.IsNullOrEmpty("exception") ? $"{fatal}" : $"{"exception"}_{fatal}", new Dictionary<string, string>(1){{"Exception", exception.Message}});
		}

		public void TrackTitleViewModel(string title)
		{
			LogEvent("title", new Dictionary<string, string>(1) { { "title", title } });
		}
	}
}
