// Stand-in for MvvmCross 8.x plugins (not served here): IMvxPlugin, Json (Newtonsoft), Location (passive watcher), ResourceLoader (embedded resources).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using MvvmCross.Base;
using Newtonsoft.Json;

namespace MvvmCross.Plugin
{
	public interface IMvxPlugin
	{
		void Load();
	}
}

namespace MvvmCross.Plugin.Json
{
	public class MvxJsonConverter : IMvxJsonConverter
	{
		private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
		{
			ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
			DateFormatHandling = DateFormatHandling.IsoDateFormat
		};

		public T DeserializeObject<T>(string inputText)
		{
			return JsonConvert.DeserializeObject<T>(inputText, Settings);
		}

		public object DeserializeObject(Type type, string inputText)
		{
			return JsonConvert.DeserializeObject(inputText, type, Settings);
		}

		public string SerializeObject(object toSerialise)
		{
			return JsonConvert.SerializeObject(toSerialise, Formatting.None, Settings);
		}
	}
}

namespace MvvmCross.Plugin.Location
{
	public class MvxCoordinates
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public double? Altitude { get; set; }
		public double? AltitudeAccuracy { get; set; }
		public double? Heading { get; set; }
		public double? HeadingAccuracy { get; set; }
		public double? Speed { get; set; }
	}

	public class MvxGeoLocation
	{
		public MvxCoordinates Coordinates { get; set; }
	}

	public enum MvxLocationTrackingMode
	{
		Foreground,
		Background
	}

	public class MvxLocationOptions
	{
		public MvxLocationTrackingMode TrackingMode { get; set; }
	}

	public class MvxLocationError
	{
	}

	public interface IMvxLocationWatcher
	{
		void Start(MvxLocationOptions options, Action<MvxGeoLocation> success, Action<MvxLocationError> error);
		void Stop();
		bool Started { get; }
		MvxGeoLocation CurrentLocation { get; }
		MvxGeoLocation LastSeenLocation { get; }
	}

	// No location source here: once started, the watcher has no fix and reports none.
	public class MvxLocationWatcher : IMvxLocationWatcher
	{
		public bool Started { get; private set; }
		public MvxGeoLocation CurrentLocation => null;
		public MvxGeoLocation LastSeenLocation => null;

		public void Start(MvxLocationOptions options, Action<MvxGeoLocation> success, Action<MvxLocationError> error)
		{
			Started = true;
		}

		public void Stop()
		{
			Started = false;
		}
	}
}

namespace MvvmCross.Plugin.ResourceLoader
{
	// Resolves a path ("Folder/File.md") to the embedded resource of a loaded assembly whose name ends with it ("Folder.File.md").
	public class MvxResourceLoader : IMvxResourceLoader
	{
		public bool ResourceExists(string resourcePath)
		{
			return Find(resourcePath) != null;
		}

		public string GetTextResource(string resourcePath)
		{
			var found = Find(resourcePath);
			if (found == null)
				return null;
			using (var reader = new StreamReader(found.Item1.GetManifestResourceStream(found.Item2)))
				return reader.ReadToEnd();
		}

		private static Tuple<Assembly, string> Find(string resourcePath)
		{
			if (string.IsNullOrEmpty(resourcePath))
				return null;
			var key = resourcePath.Replace('/', '.').Replace('\\', '.');
			return AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
				.SelectMany(a => a.GetManifestResourceNames().Select(name => Tuple.Create(a, name)))
				.FirstOrDefault(r => r.Item2 == key || r.Item2.EndsWith("." + key, StringComparison.Ordinal));
		}
	}
}
