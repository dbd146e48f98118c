/*
 * Numbers discount kinds 0 to 5 in declaration order, each named after a personal offer discount
 * view model.
 */
namespace Caldavex.Module.Offers.Enums
{
    public enum DiscountType : int
    {
        /// <summary>
        /// Explicit 0; later members follow as 1 through 5.
        /// </summary>
        PersonalOfferPricePerUnitDiscountViewModel = 0,
        PersonalOfferPercentDiscountViewModel,
        PersonalOfferPriceDiscountViewModel,
        PersonalOfferAmountPerUnitDiscountViewModel,
        PersonalOfferAmountDiscountViewModel,
        PersonalOfferAmountPerMeasureDiscountViewModel
    }
}
