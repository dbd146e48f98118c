/*
 * Provides one shared Picasso instance, built on first use with an OkHttp3 downloader and the
 * first non-null context passed to GetPicasso.
 */
using System;
using Android.Content;
using Square.Picasso;

namespace Caldavex.Core.Droid.Configs
{
    public static class PicassoConfiguration
    {
        static Context _currentContext;

        public static Picasso GetPicasso(Context context)
        {
            if (_currentContext == null)
            {
                _currentContext = context;
            }

            return PicassoInstance.Value;
        }

        /// <summary>
        /// Built lazily on the first GetPicasso call, so contexts passed on later calls are
        /// ignored.
        /// </summary>
        static readonly Lazy<Picasso> PicassoInstance =
new Lazy<Picasso>(() =>
new Picasso
.Builder(_currentContext)
.Downloader(new OkHttp3Downloader(_currentContext))
.Build());
    }
}
