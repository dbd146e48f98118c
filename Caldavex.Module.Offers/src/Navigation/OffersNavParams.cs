/*
 * Plain carrier for offer-list queries: state, offer type, category filter and names, and an
 * optional page size.
 */
using System.Collections.Generic;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Offers.Navigation
{
    public class OffersNavParams
    {
        public OfferState? OfferState { get; set; }
        public CommunicationOfferType? OfferType { get; set; }
        public OfferCategoryFilterType? CategoryFilterType { get; set; }
        public List<string> CategoryLogicalNames { get; set; }
        public int? PageSize { get; set; }
    }
}
