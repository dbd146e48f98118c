using Android.Graphics;

namespace Caldavex.Core.Droid.Style.Interfaces
{
    /// <summary>
    /// Colours of the app's theme.
    /// </summary>
    public interface IThemeColors
    {
        Color BackgroundColor { get; }

        Color PrimaryColor { get; }

        Color AccentColor { get; }
    }
}
