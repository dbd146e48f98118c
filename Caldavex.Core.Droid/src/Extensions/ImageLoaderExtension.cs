/*
 * Forwards image loading to the IImageLoaderProvider that is registered in the MvvmCross
 * container.
 */
using Android.Widget;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.Models.Interfaces;
using Caldavex.Core.Providers.Interfaces;
using MvvmCross;
using System;

namespace Caldavex.Core.Droid.Extensions
{
    public static class ImageLoaderExtension
    {
        private static IImageLoaderProvider imageLoaderProvider;

        /// <summary>
        /// Resolved on first use and then cached in the static field, so the provider must be
        /// registered before either method is called.
        /// </summary>
        private static IImageLoaderProvider ImageLoaderProvider =>
            (imageLoaderProvider ??= Mvx.IoCProvider.Resolve<IImageLoaderProvider>());

        public static void AttachImage(this ImageView imageView, ImageModel imageModel)
        {
            // The explicit cast throws InvalidCastException unless the view is a DroidImageView.
            ImageLoaderProvider.AttachInImageView((DroidImageView)imageView, imageModel);
        }

        public static void LoadImageFromImageSource(ImageModel imageModel, Action<IBitmap> loadedBitmap)
        {
            ImageLoaderProvider.LoadImageFromImageSource(imageModel, loadedBitmap);
        }
    }
}
