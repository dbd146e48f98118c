/*
 * Turns a navigation request into an MvxViewModelRequest for OffersViewModel. The URL is ignored,
 * and the current parameters (an empty map when null) are passed on unchanged as the bundle, with
 * no presentation values.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Offers.Facades
{
    public class OffersNavigationFacade : IMvxNavigationFacade
    {
        public const string NavigationKey = "OffersViewModel";
        /// <summary>
        /// Parameter name under which callers pass the offer type in the bundle.
        /// </summary>
        public const string OfferTypeKey = "type";

        public Task<MvxViewModelRequest> BuildViewModelRequest(string url, IDictionary<string, string> currentParameters)
        {
            if (currentParameters == null)
            {
                currentParameters = new Dictionary<string, string>();
            }

            return Task.FromResult(new MvxViewModelRequest(typeof(ViewModels.OffersViewModel), new MvxBundle(currentParameters), null));
        }
    }
}
