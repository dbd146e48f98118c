/*
 * Defines a callback taking an offer state and a list of offer cell elements, plus a write-only
 * property through which implementers receive it.
 */
using Caldavex.PublicApi.SDK;
using System.Collections.Generic;

namespace Caldavex.Module.Offers.ViewModels.Interfaces
{
    public delegate void OffersStateChangingDelegate(OfferState state, IList<IOfferCellElement> items);


    public interface IOfferStateChanging
    {
        OffersStateChangingDelegate StateChangingDelegate { set; }
    }
}
