namespace Caldavex.Module.Profile.Droid.Services
{
    /// <summary>
    /// The floating card button over every screen; built at start, it follows the user and the top activity by itself.
    /// </summary>
    public interface IMyCardOverscreenService
    {
    }
}
