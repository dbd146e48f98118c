using System;
using System.Collections.Generic;
using Caldavex.Core.Helpers.Interfaces;

namespace Caldavex.Core.Helpers
{
    /// <summary>
    /// Sends events to AppCenter through the platform's SDK, only where the platform allows tracking.
    /// An exception goes as an event named after its type, with its message.
    /// </summary>
    public abstract class BaseAppCenterHelper : IAppCenterHelper
    {
        public void TrackException(Exception exception)
        {
            TrackEvent(exception.GetType().Name, new Dictionary<string, string> { ["Message"] = exception.Message });
        }

        public void TrackEvent(string eventName)
        {
            if (GetCanTrack())
            {
                PlatformTrackEvent(eventName);
            }
        }

        public void TrackEvent(string eventName, Dictionary<string, string> properties)
        {
            if (GetCanTrack())
            {
                PlatformTrackEvent(eventName, properties);
            }
        }

        /// <summary>
        /// A HockeyApp app id (32 hex digits) as the AppCenter app secret it became (the same id as a GUID).
        /// </summary>
        protected static string KeyHockeyAppToAppCenter(string hockeyAppKey)
        {
            return Guid.TryParse(hockeyAppKey, out var key) ? key.ToString() : hockeyAppKey;
        }

        protected abstract bool GetCanTrack();

        protected abstract void PlatformTrackEvent(string eventName);

        protected abstract void PlatformTrackEvent(string eventName, Dictionary<string, string> properties);
    }
}
