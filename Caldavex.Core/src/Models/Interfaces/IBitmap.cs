/*
 * Raw image bytes with a nullable width and height.
 */
namespace Caldavex.Core.Models.Interfaces
{
    public interface IBitmap
    {
        int? Width { get; }

        int? Height { get; }

        byte[] Raw { get; }
    }
}
