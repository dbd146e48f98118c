namespace Caldavex.PublicApi.SDK
{
    public enum EmissionTemplateState
    {
    }
}
