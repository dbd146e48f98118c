/*
 * Data contract for a geographic position with altitude, course, speed and accuracy figures, every
 * member an optional double.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Geo.GeoCoordinateModel, Caldavex.Mobile.Contract")]
    public class GeoCoordinateModel
    {
        /// <summary>
        /// Each reading is independent: any member may be null while others are set, so a partial
        /// position can be represented.
        /// </summary>
        [JsonProperty("altitude", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Altitude { get; set; }

        [JsonProperty("course", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Course { get; set; }

        [JsonProperty("horizontalAccuracy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? HorizontalAccuracy { get; set; }

        /// <summary>
        /// Latitude and longitude are not range-checked here, so values outside ±90 and ±180
        /// deserialize unchanged.
        /// </summary>
        [JsonProperty("latitude", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Latitude { get; set; }

        [JsonProperty("longitude", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Longitude { get; set; }

        [JsonProperty("speed", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Speed { get; set; }

        /// <summary>
        /// Vertical and horizontal accuracy are separate values; no combined figure is derived from
        /// them.
        /// </summary>
        [JsonProperty("verticalAccuracy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? VerticalAccuracy { get; set; }

    }
}
