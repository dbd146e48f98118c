/*
 * Routes a navigation request for personal goods to PersonalGoodsViewModel. The URL is ignored,
 * and the incoming parameters are passed through as the view model's bundle.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Offers.Facades
{
    public class GoodsNavigationFacade : IMvxNavigationFacade
    {
        /// <summary>
        /// Key under which this facade is looked up. StartGoodsKey is a parameter name callers may
        /// put in the bundle.
        /// </summary>
        public const string NavigationKey = "GoodsViewmodel";
        public const string StartGoodsKey = "startGoodsKey";

        public Task<MvxViewModelRequest> BuildViewModelRequest(string url, IDictionary<string, string> currentParameters)
        {
            // A null parameter map is replaced by an empty one, so MvxBundle always gets a
            // dictionary.
            currentParameters ??= new Dictionary<string, string>();

            return Task.FromResult(new MvxViewModelRequest(typeof(ViewModels.Goods.PersonalGoodsViewModel), new MvxBundle(currentParameters), null));
        }
    }
}
