/*
 * Analytics properties for the Yandex type, with change notification added by the PropertyChanged
 * attribute.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using PropertyChanged;


namespace Caldavex.Core.Settings.Analytics
{
	[AddINotifyPropertyChangedInterface]
	public class LxYandexAnalyticProperties : LxBaseAnalyticProperties
	{
		/// <summary>
		/// StringEnumConverter writes this value as "Yandex" rather than as a number.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public override AnalyticType AnalyticType => AnalyticType.Yandex;
	}
}
