namespace Caldavex.PublicApi.SDK
{
    public interface IPersonalOfferContentAccept
    {
    }
}
