/*
 * Implements ICrossDataHelper without storage: LoadAuthenticationData always returns null, and
 * SaveAuthenticationData ignores its model.
 */
using Caldavex.Core.Helpers.Interfaces;

namespace Caldavex.Core.Droid.Helpers
{
    class CrossDataHelper : ICrossDataHelper
    {
        public AuthModel LoadAuthenticationData()
        {
            return null;
        }

        public void SaveAuthenticationData(AuthModel model) { }
    }
}
