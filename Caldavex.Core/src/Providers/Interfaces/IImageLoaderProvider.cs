/*
 * Loads images described by ImageModel: into an image view, through a callback, as an awaited
 * bitmap, or from named resources. It also saves raw image bytes.
 */
using System;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Models.Interfaces;

namespace Caldavex.Core.Providers.Interfaces
{
    public interface IImageLoaderProvider
    {
        void AttachInImageView(IImageView imageView, ImageModel imageModel);

        /// <summary>
        /// Hands the loaded bitmap to the callback instead of returning it.
        /// </summary>
        void LoadImageFromImageSource(
            ImageModel imageModel,
            Action<IBitmap> loadedBitmap);

        IBitmap GetResourceImage(string imageName);

        Task<IBitmap> GetBitmapAsync(ImageModel imageModel);

        Task<string> SaveOrUpdateBitmapAsync(byte[] imageFile);
    }
}
