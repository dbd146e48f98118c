/*
 * Describes analytics provider settings: a base type with an enable flag and an abstract provider
 * type, and a Google variant whose type is fixed.
 */
using Caldavex.Core.Settings.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.Core.Settings.Analytics
{
	public abstract class LxBaseAnalyticProperties : ILxAnalyticProperties
	{
		public bool Enable { get; internal set; }
		public abstract AnalyticType AnalyticType { get; }
	}

	public class LxGoogleAnalyticProperties : LxBaseAnalyticProperties
	{
		/// <summary>
		/// StringEnumConverter makes Json.NET write the type by name, not number.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public override AnalyticType AnalyticType => AnalyticType.Google;
	}
}
