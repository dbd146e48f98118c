// Stand-in for Microsoft.AppCenter with Analytics and Crashes (not served here): an analytics service, so starting and tracking only print.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
	public static class AppCenter
	{
		public static void Start(string appSecret, params Type[] services) =>
			Console.WriteLine($"[AppCenter] started: {string.Join(", ", services.Select(s => s.Name))}");
	}
}

namespace Microsoft.AppCenter.Analytics
{
	public static class Analytics
	{
		public static void TrackEvent(string name, IDictionary<string, string> properties = null) =>
			Console.WriteLine($"[AppCenter] {name}{(properties == null ? "" : " " + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value)))}");
	}
}

namespace Microsoft.AppCenter.Crashes
{
	public static class Crashes
	{
	}
}
