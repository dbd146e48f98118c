/*
 * Appends query-string parameters to a URI. The dictionary overload sorts each value into one of
 * three routes. Scalar values become one key=value pair. Other enumerables become one pair per
 * element under the same key. Any other object is flattened into one pair per runtime property,
 * found by reflection. Every route ends in the private overload, which URL-encodes the pairs and
 * joins them onto any existing query, producing a new Uri each time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;

namespace Caldavex.PublicApi.SDK
{
    internal static class UriExtensionMethods
    {
        public static Uri ExtendQuery(this Uri uri, IDictionary<string, object> args)
        {
            foreach (var value in args)
            {
                // The string check comes before the IEnumerable check below, so a string is sent
                // as one value rather than split into characters.
                if (value.Value is int || value.Value is string || value.Value is Guid || value.Value is Uri
                    || value.Value is bool || value.Value is long || value.Value is double || value.Value is Enum || value.Value is DateTime)
                {
                    uri = uri.ExtendQuery(new Dictionary<string, string> { { value.Key, GetQueryParameterValue(value.Value) } });
                    continue;
                }

                //in case of list values
                var values = value.Value as IEnumerable;
                if (values != null)
                {
                    foreach (var inValue in values)
                    {
                        // Each element repeats the key, so {"ids", new[] {1, 2}} adds
                        // "ids=1&ids=2".
                        uri = uri.ExtendQuery(new Dictionary<string, string> { { value.Key, inValue.ToString() } });
                    }

                    continue;
                }

                // in case of structures
                uri = uri.ExtendQuery(value.Value, value.Key);
            }

            return uri;
        }


        public static Uri ExtendQuery(this Uri uri, object values, string prefix = null)
        {
            if (values == null)
                return uri;

            // For objects, keys are the bare property names, and collection-valued properties are
            // expanded as in GetQueryParameters.
            return uri.ExtendQuery(values.GetType()
                                      .GetRuntimeProperties()
                                      .SelectMany(p => GetQueryParameters(values, p))
                                      .ToList());
        }

        static Uri ExtendQuery(this Uri uri, IEnumerable<KeyValuePair<string, string>> values)
        {
            var list = new List<string>();

            foreach (var value in values)
            {
                // WebUtility.UrlEncode turns spaces into "+"; a null value encodes to null, so the
                // pair becomes "key=".
                list.Add(WebUtility.UrlEncode(value.Key) + "=" + WebUtility.UrlEncode(value.Value));
            }

            var builder = new UriBuilder(uri);

            if (builder.Query.Length > 1)
            {
                // UriBuilder.Query includes the leading "?", so a length above 1 means a non-empty
                // query. Substring(1) drops the "?" before the new pairs are appended, so "?x=1"
                // plus y=2 becomes "x=1&y=2".
                builder.Query = uri.Query.Substring(1) + "&" + string.Join("&", list);
            }
            else
            {
                builder.Query = string.Join("&", list);
            }

            return builder.Uri;
        }

        static IEnumerable<KeyValuePair<string, string>> GetQueryParameters(object values, PropertyInfo propInfo)
        {
            var parameters = new List<KeyValuePair<string, string>>();

            var value = propInfo.GetValue(values, null);

            // Strings are excluded because string is itself IEnumerable of char; other collections
            // become one pair per element under the property name.
            if (!(value is string) && value is IEnumerable list)
            {
                parameters.AddRange(list.Cast<object>().Select(o => new KeyValuePair<string, string>(propInfo.Name, GetQueryParameterValue(o))));
            }
            else
            {
                parameters.Add(new KeyValuePair<string, string>(propInfo.Name, GetQueryParameterValue(value)));
            }

            return parameters;
        }

        static string GetQueryParameterValue(object value)
        {
            // InvariantCulture gives a fixed month/day/year-plus-time format, whatever the current
            // thread culture is.
            if (value is DateTime time)
                return time.ToString(CultureInfo.InvariantCulture);

            return value?.ToString();
        }
    }
}
