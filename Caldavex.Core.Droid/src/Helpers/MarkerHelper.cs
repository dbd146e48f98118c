/*
 * Loads a remote image for a map marker through the configured Picasso instance and returns it as
 * a 32 dp square bitmap. It returns null for images that are not remote, and it also returns null
 * after logging the error when loading fails.
 */
using Android.Content;
using Android.Graphics;
using Android.Gms.Maps.Model;
using Caldavex.Core.Models;
using Square.Picasso;
using System;
using Caldavex.Core.Droid.Configs;
using Caldavex.Core.Droid.Custom;
using Caldavex.Core.Droid.Extensions;

namespace Caldavex.Core.Droid.Helpers
{
    public static class MarkerHelper
    {
        public static Bitmap GetRemoteBitmapMarker(Context context, ImageModel imageModel)
        {
            if (!imageModel.IsRemoteSource)
                return null;

            try
            {
                var requestCreator = PicassoConfiguration.GetPicasso(context).Load(imageModel.Source)
                    .Transform(new BitmapTransform());

                // With caching disabled, the network, disk and memory caches are neither read nor
                // written, so every call fetches the image again.
                if (!imageModel.CacheEnable)
                    requestCreator.NetworkPolicy(NetworkPolicy.NoCache, NetworkPolicy.NoStore).
                        MemoryPolicy(MemoryPolicy.NoCache, MemoryPolicy.NoStore);

                requestCreator.Resize((int)context.DpToPx(32), (int)context.DpToPx(32));
                
                // Get loads synchronously, blocking the caller until the bitmap is downloaded,
                // transformed and resized.
                return requestCreator.Get();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
                return null;
            }
        }
    }
}
