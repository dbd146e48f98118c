/*
 * Draws the map markers for a clustering manager. Groups of two or more items become an
 * accent-tinted pin bitmap with the count written on it, and single items first get the plain
 * tinted pin and then an icon drawn inside it. Item icons load from the annotation's marker source
 * URL off the UI thread and are applied back on the main thread, with a theme-resolved local icon
 * as the fallback. Every icon change goes through SetIcon, which acts only on markers whose Tag is
 * set, and both render callbacks set a Tag before calling it.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Util;
using AndroidX.Core.Content;
using Com.Google.Maps.Android.Clustering;
using Com.Google.Maps.Android.Clustering.View;
using FFImageLoading;
using Java.Lang;
using Java.Util;
using Caldavex.Core.Droid.Style;
using System;
using System.Threading.Tasks;

namespace Caldavex.Core.Droid.Implements
{
    public class ClusterRenderer : DefaultClusterRenderer
    {
        /// <summary>
        /// Pin bitmaps are PinSize pixels square. An inner icon fills the box from PinIconOffset to
        /// 88 on both axes, a 56-pixel square centred in the 120-pixel pin. Cluster count text is
        /// capped at PinMaxTextSize.
        /// </summary>
        const int PinSize = 120;
        const int PinIconOffset = 32;
        const int PinMaxTextSize = 42;

        public ClusterRenderer(Context context, GoogleMap map, ClusterManager manager) : base(context, map, manager)
        {
            Context = context;
            Colors = new ThemeColors(context);
        }

        private Context Context { get; }
        private ThemeColors Colors { get; }

        /// <summary>
        /// A group holding one item is drawn as an item, so a cluster icon never shows the count 1.
        /// </summary>
        protected override bool ShouldRenderAsCluster(ICluster cluster) => cluster.Size > 1;

        protected override void OnClusterRendered(ICluster cluster, Marker marker)
        {
            base.OnClusterRendered(cluster, marker);
            // The tag marks the marker as a cluster and also lets SetIcon apply the icon below.
            marker.Tag = new Java.Lang.String("Cluster");
            var icon = BitmapDescriptorFromText(cluster.Size.ToString());
            SetIcon(marker, icon);
        }

        protected override void OnClusterItemRendered(Java.Lang.Object itemObj, Marker marker)
        {
            base.OnClusterItemRendered(itemObj, marker);

            if (!(itemObj is ClusterItem item))
            {
                return;
            }

            marker.Tag = new Java.Lang.String("Item");
            // A plain tinted pin is shown straight away, so the marker has an icon while the
            // remote image loads or when no remote image applies.
            var icon = BitmapDescriptorFromVector(null);
            SetIcon(marker, icon);

            // Only annotations with a non-empty marker source take the remote path; the rest get
            // the theme's local icon.
            if (item.Entity.Marker != null && !item.Entity.Marker.IsEmpty)
            {
                // The download runs off the UI thread; the resulting icon is posted back to the
                // main thread.
                Task.Run(async () =>
                 {
                     var bitmap = await FFImageLoading.ImageService.Instance.LoadUrl(item.Entity.Marker.Source)
                        .FadeAnimation(false)
                        .AsBitmapDrawableAsync();

                     // A null result falls back to the local icon instead of leaving the plain pin
                     // in place.
                     if (bitmap != null)
                     {
                         Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
                         {
                             var markerIcon = BitmapDescriptorFromVector(bitmap);
                             SetIcon(marker, markerIcon);
                         });
                     }
                     else
                     {
                         // Reached on a background thread, so the fallback icon is posted to the
                         // main thread.
                         Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() => SetLocalIcon(marker));
                     }
                 });
                return;
            }

            SetLocalIcon(marker);
        }

        /// <summary>
        /// Icons are applied only to tagged markers; an untagged marker keeps whatever icon it
        /// already has.
        /// </summary>
        private static void SetIcon(Marker marker, BitmapDescriptor descriptor)
        {
            if (marker.Tag != null)
            {
                marker.SetIcon(descriptor);
            }
        }

        /// <summary>
        /// If the theme does not define the merchants pin attribute, the marker keeps its current
        /// icon.
        /// </summary>
        private void SetLocalIcon(Marker marker)
        {
            using (var typedValue = new TypedValue())
            {
                if (!Context.Theme.ResolveAttribute(Resource.Attribute.belsazo_ic_merchants_pin, typedValue, true))
                {
                    return;
                }

                var drawable = ContextCompat.GetDrawable(Context, typedValue.ResourceId);
                var image = BitmapDescriptorFromVector(drawable);
                SetIcon(marker, image);
            }
        }

        public static void OnClusterItemChange(ClusterItem item, Marker marker)
        {
        }

        /// <summary>
        /// Returns null if the theme lacks the cluster pin attribute; otherwise draws the tinted
        /// pin with the text centred on it.
        /// </summary>
        private BitmapDescriptor BitmapDescriptorFromText(string text)
        {
            using (var typedValue = new TypedValue())
            {
                if (!Context.Theme.ResolveAttribute(Resource.Attribute.belsazo_ic_cluster_pin, typedValue, true))
                {
                    return null;
                }

                var vectorDrawable = ContextCompat.GetDrawable(Context, typedValue.ResourceId);

                vectorDrawable.SetBounds(0, 0, PinSize, PinSize);
                vectorDrawable.SetColorFilter(new PorterDuffColorFilter(Colors.AccentColor, PorterDuff.Mode.SrcAtop));

                var bitmap = Bitmap.CreateBitmap(PinSize, PinSize, Bitmap.Config.Argb8888); // ARGB_8888 is a common config that supports transparency

                var canvas = new Canvas(bitmap);
                vectorDrawable.Draw(canvas);

                var paint = new Paint(PaintFlags.AntiAlias)
                {
                    Color = Color.White,
                    TextAlign = Paint.Align.Center
                };
                paint.SetTypeface(Typeface.DefaultBold);
                var measure = paint.MeasureText(text);
                // Text is rescaled so its width comes to about 60 pixels, half the pin, capped at
                // 42. For example, text measuring 20 at size 14 becomes min(42, 3 × 14) = 42, and
                // text measuring 120 at size 14 becomes 7.
                paint.TextSize = System.Math.Min(PinMaxTextSize, (60 / measure) * paint.TextSize);

                var bounds = new Rect();
                paint.GetTextBounds(text, 0, text.Length, bounds);

                var x = canvas.Width / 2;
                // Ascent is negative and descent positive, so subtracting their average from
                // mid-height places the baseline where the glyphs sit vertically centred. The x
                // value is the centre because TextAlign is Center.
                var y = (int)((canvas.Height / 2f - (paint.Descent() + paint.Ascent()) / 2f));

                canvas.DrawText(text, x, y, paint);

                var descriptor = BitmapDescriptorFactory.FromBitmap(bitmap);
                return descriptor;
            }
        }

        /// <summary>
        /// Takes an optional inner drawable; with null it returns just the accent pin, which
        /// OnClusterItemRendered uses as the placeholder. Returns null when the theme has no
        /// cluster pin attribute.
        /// </summary>
        private BitmapDescriptor BitmapDescriptorFromVector(Drawable vectorDrawable)
        {
            using (var typedValue = new TypedValue())
            {
                if (!Context.Theme.ResolveAttribute(Resource.Attribute.belsazo_ic_cluster_pin, typedValue, true))
                {
                    return null;
                }

                var vectorPin = ContextCompat.GetDrawable(Context, typedValue.ResourceId);

                vectorPin.SetBounds(0, 0, PinSize, PinSize);
                vectorPin.SetColorFilter(new PorterDuffColorFilter(Colors.AccentColor, PorterDuff.Mode.SrcAtop));

                vectorDrawable?.SetBounds(PinIconOffset, PinIconOffset, 88, 88);
                // The inner icon is tinted white whatever its own colours are. It is drawn after
                // the pin so it sits on top.
                vectorDrawable?.SetColorFilter(new PorterDuffColorFilter(Color.White, PorterDuff.Mode.SrcAtop));

                var bitmap = Bitmap.CreateBitmap(PinSize, PinSize, Bitmap.Config.Argb8888); // ARGB_8888 is a common config that supports transparency

                var canvas = new Canvas(bitmap);
                vectorPin.Draw(canvas);
                vectorDrawable?.Draw(canvas);

                var descriptor = BitmapDescriptorFactory.FromBitmap(bitmap);
                return descriptor;
            }
        }
    }
}
