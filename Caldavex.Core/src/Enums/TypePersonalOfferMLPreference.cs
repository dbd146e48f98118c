/*
 * How an ML personal offer preference is expressed, numbered 0 to 2.
 */
namespace Caldavex.Core.Enums
{
    public enum TypePersonalOfferMLPreference
    {
        Percent = 0, 
        AmountPerUnit = 1, 
        PricePerUnit = 2
    }
}
