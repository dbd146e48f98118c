/*
 * Reads and sets screen brightness as a float value.
 */
namespace Caldavex.Core.Services.Interfaces
{
    public interface IBrightnessService
    {
        float GetBrightness();

        void SetBrightness(float brightness);
    }
}
