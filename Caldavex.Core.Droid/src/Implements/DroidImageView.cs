/*
 * Adapts an Android ImageView to the shared IImageView model. SetImage decodes bytes with the
 * ToBitmap extension and shows the result.
 */
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Models.Interfaces;

using AWidget = Android.Widget;

namespace Caldavex.Core.Droid.Implements
{
    public class DroidImageView : IImageView
    {
        private readonly AWidget.ImageView imageView;

        public DroidImageView(AWidget.ImageView imageView)
        {
            this.imageView = imageView;
        }

        public AWidget.ImageView ImageView => imageView;

        public void SetImage(byte[] imageSource)
        {
            imageView.SetImageBitmap(imageSource.ToBitmap());
        }

        /// <summary>
        /// Unlike DroidBitmap's conversion, this one has no null check and always returns a new
        /// wrapper.
        /// </summary>
        public static explicit operator DroidImageView(AWidget.ImageView imageView)
        {
            return new DroidImageView(imageView);
        }
    }
}
