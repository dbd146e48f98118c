using System.Collections.Generic;
using System.Linq;
using Caldavex.Core.Platform.Map;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Navigation.NavParams
{
    // What the stores map shows: the stores of some offers, some stores by id or prepared markers.
    public class MerchantsWithStocksMapNavParams
    {
        public bool ShowStocks { get; set; }

        public IEnumerable<OfferModel> Offers { get; set; }

        public IEnumerable<int> MerchantsIds { get; set; }

        public IEnumerable<GeoAnnotation> GeoAnnotations { get; set; }

        public bool HasOffers => Offers?.Any() == true;

        public bool HasMerchantsIds => MerchantsIds?.Any() == true;
    }
}
