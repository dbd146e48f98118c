/*
 * Plain carrier of the goods list, the selected personal offer and the selection limit handed to
 * goods screens.
 */
using System.Collections.Generic;
using Caldavex.Module.Offers.ViewModels.Elements;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Offers.Navigation
{
    public class GoodsNavParams
    {
        public IList<GoodsCellElement> Items { get; set; }
        public PersonalOfferModel SelectedOffer { get; set; }
        public int MaxSelectedCount { get; set; }
    }
}
