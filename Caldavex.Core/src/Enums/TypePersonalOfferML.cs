/*
 * Kinds of ML personal offer, numbered 0 to 2.
 */
namespace Caldavex.Core.Enums
{
    public enum TypePersonalOfferML
    {
        PersonalGood = 0,
        PersonalGoodsCategory = 1,
        PersonalSumPreference = 2
    }
}
