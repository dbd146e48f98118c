/*
 * Gives the upper-case method name, for example "GET" for HttpMethod.Get.
 */
using System.Net.Http;

namespace Caldavex.Core.Extensions
{
    public static class HttpExtension
    {
        public static string ToName(this HttpMethod method) => method.ToString().ToUpper();
    }
}
