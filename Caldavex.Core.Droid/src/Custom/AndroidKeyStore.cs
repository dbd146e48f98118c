using System;
using Android.Content;

namespace Caldavex.Core.Droid.Custom
{
    /// <summary>
    /// Values kept per service and user name in the app's private storage.
    /// </summary>
    public class AndroidKeyStore
    {
        private readonly Context context;

        public AndroidKeyStore(Context context)
        {
            this.context = context;
        }

        public T Find<T>(string username, string serviceId, Func<string, T> convert)
        {
            var store = context.GetSharedPreferences(serviceId, FileCreationMode.Private);
            return convert(store.GetString(username, null));
        }
    }
}
