/*
 * A single method that sets an image from raw bytes.
 */
namespace Caldavex.Core.Models.Interfaces
{
    public interface IImageView
    {
        void SetImage(byte[] imageSource);
    }
}
