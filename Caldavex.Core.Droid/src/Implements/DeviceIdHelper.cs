/*
 * Produces a stable device Guid for this app install and caches it in memory. The lookup tries
 * shared preferences first, then an entry in AndroidKeyStore, and only then creates a new id. A
 * new id comes from an MD5 hash of the hardware serial, or of the Android id, and falls back to a
 * random Guid. Only a newly created id is written to shared preferences. An id found in the key
 * store is returned without being copied there.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

using Android.Content;
using Android.Provider;
using Android.Util;

using Caldavex.Core.Droid.Custom;

using Mvx = MvvmCross.Mvx;

namespace Caldavex.Core.Droid.Implements
{
    public class DeviceIdHelper
    {
        /// <summary>
        /// These two constants are the service and user keys that the key store lookup is queried
        /// with.
        /// </summary>
        private const string deviceService = "user.caldavex.id";
        private const string deviceUsername = "device.caldavex.id";

        private readonly Context context;
        /// <summary>
        /// This holds the in-memory cache for the instance, so the storage lookups run at most once
        /// after a value is found.
        /// </summary>
        private Guid? deviceId;

        public DeviceIdHelper(Context context)
        {
            this.context = context;
        }

        public Guid DeviceId
        {
            get
            {
                if (deviceId.HasValue)
                {
                    return deviceId.Value;
                }
                
                // prefUniqueId serves both as the preferences file name and as the key inside that
                // file.
                ISharedPreferences sharedPreferences = context.GetSharedPreferences(prefUniqueId, FileCreationMode.Private);
                if (TryFindFromSharedPreferences(sharedPreferences, out deviceId))
                {
                    return deviceId.Value;
                }
                // This is reached only when preferences hold no parsable Guid.
                if (TryFindFromKeyChain(this.context, out deviceId))
                {
                    return deviceId.Value;
                }
                
                deviceId = GenerateNewDeviceId();
                ISharedPreferencesEditor editor = sharedPreferences.Edit();
                editor.PutString(prefUniqueId, deviceId.ToString());
                // Commit writes synchronously, so the id is on disk before the getter returns it.
                editor.Commit();
                global::Android.Util.Log.Info("DEVICE_ID_FOR_USER_CALDAVEX", deviceId.Value.ToString());
                return deviceId.Value;
            }
        }
        
        /// <summary>
        /// Serial and Android id give the same Guid each time for the same input, and a random Guid
        /// is used only when both sources are rejected or throw.
        /// </summary>
        private Guid GenerateNewDeviceId()
        {
            if (TryGenerateGuidFromSerial(out var guid))
            {
                return guid.Value;
            }
            
            if (TryGenerateGuidFromAndroidId(this.context, out guid))
            {
                return guid.Value;
            }
            
            return Guid.NewGuid();
        }
        
        static bool TryFindFromKeyChain(Context context, out Guid? unique)
        {
            try
            {
                var store = new AndroidKeyStore(context);
                // A null stored value maps to null, and a malformed one makes Guid.Parse throw,
                // which the empty catch turns into a false result.
                var deviceIdFromKeyChain = store.Find(deviceUsername, deviceService, rawGuid => rawGuid == null ? null : (Guid?) Guid.Parse(rawGuid));
                if (deviceIdFromKeyChain.HasValue)
                {
                    unique = deviceIdFromKeyChain;
                    return true;
                }
            }
            catch(Exception)
            {
		    }
            unique = null;
            return false;
        }
        
        static bool TryFindFromSharedPreferences(ISharedPreferences sharedPreferences, out Guid? unique)
        {
            try
            {
                // A missing key returns null, and Guid.TryParse rejects null, so the result is
                // false.
                var rawGuid = sharedPreferences.GetString(prefUniqueId, null);
                if (Guid.TryParse(rawGuid, out var guid))
                {
                    unique = guid;
                    return true;
                }
            }
            catch (Exception)
            {
            }
            unique = null;
            return false;
        }
        
        static bool TryGenerateGuidFromAndroidId(Context context, out Guid? unique)
        {
            try
            {
                var value = global::Android.Provider.Settings.Secure.GetString(context.ContentResolver, global::Android.Provider.Settings.Secure.AndroidId);
                if (!IsBadDeviceId(value))
                {
                    unique = StringToGUID(value);
                    return true;
                }
            }
            catch (Exception)
            {
            }
            unique = null;
            return false;
        }
        
        static bool TryGenerateGuidFromSerial(out Guid? unique)
        {
            try
            {
                var value = Android.OS.Build.Serial;
                if (!IsBadSerial(value))
                {
                    unique = StringToGUID(value);
                    return true;
                }
            }
            catch (Exception)
            {
            }
            unique = null;
            return false;
        }
        
        /// <summary>
        /// Поддельные номера устройств.
        /// </summary>
        static string emulatorAndroidId = "9774d56d682e549c";
        /// <summary>
        /// An id is rejected when it is blank, equals the listed emulator id, or is made only of
        /// zeros and dashes.
        /// </summary>
        static bool IsBadDeviceId(string id)
        {
            if (string.IsNullOrEmpty(id) || string.IsNullOrWhiteSpace(id))
            {
                return true;
            }
            if (id == emulatorAndroidId)
            {
                return true;
            }
            // Zeros and dashes become spaces and are trimmed away, so "0000-0000" leaves an empty
            // string and counts as bad, while "0a00" keeps "a" and passes.
            return string.IsNullOrEmpty(id.Replace('0', ' ').Replace('-', ' ').Trim());
        }

        /// <summary>
        /// Поддельные серийные номера
        /// </summary>
        static string[] badSerialPatterns = new[] {
            "1234567",
            "abcdef",
            "dead00beef",
        };
        /// <summary>
        /// "unknown" is compared before lowercasing, so only that exact case matches, while the
        /// substring patterns are matched case-insensitively; for example "ABCDEF99" becomes
        /// "abcdef99", contains "abcdef" and is rejected.
        /// </summary>
        static bool IsBadSerial(string id)
        {
            if (string.IsNullOrEmpty(id) || string.IsNullOrWhiteSpace(id))
            {
                return true;
            }
            if (id == "unknown")
            {
                return true;
            }
            id = id.ToLower();
            foreach(var badPattern in badSerialPatterns)
            {
                if (id.Contains(badPattern))
                {
                    return true;
                }
			}
            return false;
        }
        
        /// <summary>
        /// Generate deviceId from android id provided with device serial number
        /// </summary>
        /// <param name="value">Android id</param>
        /// <returns>Guid by MD5from android id value</returns>
        static Guid StringToGUID(string value)
        {
            // MD5 yields exactly 16 bytes, the length the Guid byte-array constructor requires, so
            // equal strings always map to the same Guid.
            var md5CryptoService = MD5.Create();
            byte[] buff = Encoding.Default.GetBytes(value);

            return new Guid(md5CryptoService.ComputeHash(buff));
        }

        static readonly string prefUniqueId = "prefUniqueId";
    }
}
