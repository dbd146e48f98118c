/*
 * Loads images into Android image views and bitmap callbacks through Picasso, and resolves local
 * sources as drawable or theme attribute resources. AttachInImageView picks between a placeholder
 * for an empty source, a direct resource set for a local source, and a configured Picasso request
 * for a remote source. LoadImageFromImageSource delivers the result through a callback, and it
 * holds each pending target in pendingTargets until Picasso reports back. The remaining members
 * read bitmaps from files or resources, or save bytes to a file. OnBeforeAttachImage is the
 * subclass hook that may swap the model before any source decision is made.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Models.Interfaces;
using Caldavex.Core.Droid.Custom;
using Caldavex.Core.Droid.Configs;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Settings.Interfaces;
using MvvmCross;
using Square.Picasso;
using Android.Content;
using Android.Widget;
using Android.Graphics;
using Caldavex.Core.Droid.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Content.Res;
using Android.Util;

namespace Caldavex.Core.Droid.Implements
{
    public class PicassoImageLoaderProvider : IImageLoaderProvider
    {
        /// <summary>
        /// Resources.GetIdentifier returns 0 for an unknown name, so this value marks "not found".
        /// </summary>
        const int NoContent = 0;

        // Picasso holds targets weakly, so pending ones are kept here until they report back.
        readonly HashSet<SimpleTarget> pendingTargets = new HashSet<SimpleTarget>();

        protected Context CurrentContext => global::Android.App.Application.Context;

        /// <summary>
        /// The call does nothing unless the view is a DroidImageView with a native view and the
        /// model is non-null.
        /// </summary>
        public void AttachInImageView(IImageView imageView, ImageModel imageModel)
        {
            var nativeImageView = (imageView as DroidImageView)?.ImageView;
            if (nativeImageView == null || imageModel == null)
            {
                return;
            }

            var context = nativeImageView.Context;

            // With no source, the model's own placeholder is used, and the default placeholder
            // only when the model has none.
            if (string.IsNullOrEmpty(imageModel?.Source))
            {
                var resourceId = imageModel.GetPlaceholderResourceId(context);
                if (resourceId.HasValue)
                {
                    nativeImageView.SetImageResource(resourceId.Value);
                }
                else
                {
                    SetDefaultPlaceholder(nativeImageView);
                }
            }
            else
            {
                // The model is passed by ref, so the IsRemoteSource check and the request below
                // use whatever the hook leaves in it.
                OnBeforeAttachImage(nativeImageView, ref imageModel);

                if (!imageModel.IsRemoteSource)
                {
                    SetLocalSource(imageModel, nativeImageView);
                    return;
                }

                var picassoRequest = PicassoConfiguration.GetPicasso(nativeImageView.Context)
                    .Load(imageModel.Source)
                    .Transform(new Custom.BitmapTransform());

                // A cache-disabled model bypasses both the HTTP cache and Picasso's memory cache,
                // for reads and for writes.
                if (!imageModel.CacheEnable)
                {
                    picassoRequest
                        .NetworkPolicy(NetworkPolicy.NoCache, NetworkPolicy.NoStore)
                        .MemoryPolicy(MemoryPolicy.NoCache, MemoryPolicy.NoStore);
                }

                if (imageModel.Size != null)
                {
                    picassoRequest.Resize(imageModel.Size.Width, imageModel.Size.Height);
                }
                else if (!imageModel.IsRemoteSource)
                {
                    // For optimizing memory usage and load performance
                    picassoRequest.Fit();
                }

                if (imageModel.LoaderEnable)
                {
                    var outValue = new TypedValue();
                    // If the theme does not define belsazo_im_placeholder, no remote load starts at
                    // all; only the default placeholder logic runs.
                    if (nativeImageView.Context.Theme.ResolveAttribute(Resource.Attribute.belsazo_im_placeholder, outValue, true))
                    {
                        Drawable placeholder;
                        // API levels below 21 lack Context.GetDrawable, so the drawable is read
                        // from Resources there.
                        if ((int)Build.VERSION.SdkInt < 21)
                        {
                            // compat
                            placeholder = nativeImageView.Context.Resources.GetDrawable(outValue.ResourceId);
                        }
                        else
                        {
                            placeholder = nativeImageView.Context.GetDrawable(outValue.ResourceId);
                        }
                        picassoRequest.Placeholder(placeholder);
                    }
                    else
                    {
                        SetDefaultPlaceholder(nativeImageView);
                        return;
                    }
                }
                else
                {
                    // A model placeholder id of 0 is skipped, so the view keeps its current
                    // content while the image loads.
                    var placeholderResourceId = imageModel.GetPlaceholderResourceId(context);
                    if (placeholderResourceId.HasValue && (NoContent != placeholderResourceId))
                    {
                        picassoRequest.Placeholder(placeholderResourceId.Value);
                    }
                }

                picassoRequest.Into(nativeImageView);
            }
        }

        /// <summary>
        /// The file goes into the personal documents folder, named by the current time in
        /// round-trip "O" format, and the full path is returned.
        /// </summary>
        public async Task<string> SaveOrUpdateBitmapAsync(byte[] imageFile)
        {
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            var name = path + "/img_" + DateTime.Now.ToString("O") + ".jpg";

            using (FileStream fs = new FileStream(name, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                await fs.WriteAsync(imageFile, 0, imageFile.Length);
            }
            return name;
        }

        public async Task<IBitmap> GetBitmapAsync(ImageModel imageModel)
        {
            try
            {
                // The model's ToString is used as a file path. Any failure, including a null
                // model, is caught, and null is returned instead of a bitmap.
                return new DroidBitmap(await BitmapFactory.DecodeStreamAsync(new MemoryStream(File.ReadAllBytes(imageModel?.ToString()))));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The callback gets null for an empty source or a missing local resource, a bitmap on
        /// success, and null on a Picasso failure. When there is no application context, it is
        /// never called.
        /// </summary>
        public void LoadImageFromImageSource(ImageModel imageModel, Action<IBitmap> loadedBitmap)
        {
            var context = CurrentContext;
            if (context == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(imageModel?.Source))
            {
                loadedBitmap?.Invoke(null);
            }
            else
            {
                // No view exists on this path, so the hook receives null for it.
                OnBeforeAttachImage(null, ref imageModel);

                RequestCreator picassoRequest;
                if (!imageModel.IsRemoteSource)
                {
                    var resourceId = GetLocalSourceId(imageModel, context);
                    if (resourceId == NoContent)
                    {
                        loadedBitmap?.Invoke(null);
                        return;
                    }

                    // Local resources also go through Picasso here, so that Resize and the
                    // callback target behave the same as for remote sources.
                    picassoRequest = PicassoConfiguration.GetPicasso(context).Load(resourceId);
                }
                else
                {
                    picassoRequest = PicassoConfiguration.GetPicasso(context)
                        .Load(imageModel.Source);
                }

                if (imageModel.Size != null)
                {
                    picassoRequest.Resize(imageModel.Size.Width, imageModel.Size.Height);
                }
                // The variable is declared first so the lambda can remove its own target. Because
                // both success and failure invoke the lambda, each finished target leaves the set.
                SimpleTarget target = null;
                target = new SimpleTarget(bitmap =>
                {
                    pendingTargets.Remove(target);
                    loadedBitmap?.Invoke(bitmap);
                });
                pendingTargets.Add(target);
                picassoRequest.Into(target);
            }
        }

        /// <summary>
        /// This adapts Picasso's target callbacks: a load becomes a DroidBitmap, a failure becomes
        /// null, and the prepare-load placeholder is ignored.
        /// </summary>
        private class SimpleTarget : Java.Lang.Object, ITarget
        {
            readonly Action<IBitmap> loadedBitmap;

            public SimpleTarget(Action<IBitmap> loadedBitmap)
            {
                this.loadedBitmap = loadedBitmap;
            }

            public void OnBitmapFailed(Java.Lang.Exception errorDrawable, Drawable p1)
            {
                loadedBitmap?.Invoke(null);
            }

            public void OnBitmapLoaded(Bitmap bitmap, Picasso.LoadedFrom loadedFrom)
            {
                loadedBitmap?.Invoke(new DroidBitmap(bitmap));
            }

            public void OnPrepareLoad(Drawable p0)
            {
            }
        }

        /// <summary>
        /// Looks up a drawable by name in the app package and decodes it. Any exception yields
        /// null.
        /// </summary>
        public IBitmap GetResourceImage(string imageName)
        {
            var context = CurrentContext;
            if (context == null)
            {
                return null;
            }

            try
            {
                var resourceId = context.Resources.GetIdentifier(imageName, "drawable", context.PackageName);
                return new DroidBitmap(BitmapFactory.DecodeResource(context.Resources, resourceId));
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected virtual void OnBeforeAttachImage(ImageView imageView, ref ImageModel imageModel, int? placeholderId = null)
        {
        }

        private void SetLocalSource(ImageModel imageModel, ImageView nativeImageView)
        {
            var resourceId = GetLocalSourceId(imageModel, nativeImageView.Context);

            if (resourceId != NoContent)
            {
                nativeImageView.SetImageResource(resourceId);
            }
            else
            {
                SetDefaultPlaceholder(nativeImageView);
            }
        }

        /// <summary>
        /// The broken-image drawable is set only when IndicateBrokenIcons is on, and otherwise the
        /// view is left unchanged.
        /// </summary>
        private void SetDefaultPlaceholder(ImageView nativeImageView)
        {
            var device = Mvx.IoCProvider.Resolve<IAppSettings>().Environment;
            if (device.IndicateBrokenIcons)
            {
                nativeImageView.SetImageResource(Resource.Drawable.belsazo_background_empty_image);
            }
        }

        /// <summary>
        /// The source is tried as a drawable name first, then as an attribute name resolved through
        /// the theme. If "ic_x" is no drawable but is an attr the theme resolves, the referenced
        /// resource id is returned, and otherwise NoContent.
        /// </summary>
        private int GetLocalSourceId(ImageModel imageModel, Context context)
        {
            var resource = NoContent;

            var drawableId = context.Resources.GetIdentifier(imageModel.Source, "drawable", context.PackageName);
            if (drawableId != NoContent)
            {
                resource = drawableId;
            }
            else
            {
                var attrId = context.Resources.GetIdentifier(imageModel.Source, "attr", context.PackageName);
                if (attrId != NoContent)
                {
                    var outValue = new TypedValue { };
                    if (context.Theme.ResolveAttribute(attrId, outValue, true))
                    {
                        resource = outValue.ResourceId;
                    }
                }
            }
            return resource;
        }
    }
}
