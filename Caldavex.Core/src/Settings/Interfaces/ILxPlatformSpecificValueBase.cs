namespace Caldavex.Core.Settings.Interfaces
{
    // A setting whose value depends on the platform; the configuration reader fills it.
    public interface ILxPlatformSpecificValue
    {
    }
}
