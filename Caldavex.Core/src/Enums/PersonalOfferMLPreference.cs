/*
 * Fixes Cashback at 0 and Discount at 1 as the numbers these values convert to.
 */
namespace Caldavex.Core.Enums
{
    public enum PersonalOfferMLPreference
    {
        Cashback = 0,
        Discount = 1
    }
}
