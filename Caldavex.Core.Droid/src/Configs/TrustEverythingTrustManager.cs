/*
 * An X509 trust manager that hands every client and server certificate check, and the
 * accepted-issuer list, to the platform's default trust manager, which is created once per
 * instance.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Security.Cert;
using Javax.Net.Ssl;

namespace Caldavex.Core.Droid.Configs
{
    public class TrustEverythingTrustManager : Java.Lang.Object, IX509TrustManager
    {
        private readonly IX509TrustManager defaultTrustManager = CreateDefaultTrustManager();

        public void CheckClientTrusted(X509Certificate[] chain, string authType)
        {
            defaultTrustManager.CheckClientTrusted(chain, authType);
        }

        public void CheckServerTrusted(X509Certificate[] chain, string authType)
        {
            defaultTrustManager.CheckServerTrusted(chain, authType);
        }

        public X509Certificate[] GetAcceptedIssuers()
        {
            return defaultTrustManager.GetAcceptedIssuers();
        }

        private static IX509TrustManager CreateDefaultTrustManager()
        {
            var factory = TrustManagerFactory.GetInstance(TrustManagerFactory.DefaultAlgorithm);
            // A null key store makes the factory use the system's default trust store.
            factory.Init((Java.Security.KeyStore)null);
            // Takes the first manager the factory returns and casts it to the X509 interface
            // across the Java bridge.
            return factory.GetTrustManagers()[0].JavaCast<IX509TrustManager>();
        }
    }
}
