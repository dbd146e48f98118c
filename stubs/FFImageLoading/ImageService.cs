// Stand-in for FFImageLoading and its MvvmCross image view (not served here): no network images here, so a load gives a blank 1x1 bitmap.
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;
using FFImageLoading.Drawables;
using FFImageLoading.Work;

namespace FFImageLoading
{
	public class ImageService
	{
		public static ImageService Instance { get; } = new ImageService();

		public TaskParameter LoadUrl(string url, TimeSpan? cacheDuration = null) => new TaskParameter();
	}

	public static class TaskParameterPlatformExtensions
	{
		public static Task<SelfDisposingBitmapDrawable> AsBitmapDrawableAsync(this TaskParameter parameters) =>
			Task.FromResult(new SelfDisposingBitmapDrawable(null, Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888)));
	}
}

namespace FFImageLoading.Work
{
	public class TaskParameter
	{
		internal TaskParameter()
		{
		}

		public TaskParameter FadeAnimation(bool enabled, bool? enabledOnMemoryCache = null, bool? enabledOnPlaceholder = null) => this;
	}
}

namespace FFImageLoading.Drawables
{
	public class SelfDisposingBitmapDrawable : BitmapDrawable
	{
		public SelfDisposingBitmapDrawable(Resources res, Bitmap bitmap) : base(res, bitmap)
		{
		}
	}
}

namespace FFImageLoading.Cross
{
	public class MvxCachedImageView : ImageView
	{
		private string imagePath;

		public MvxCachedImageView(Context context) : base(context)
		{
		}

		public MvxCachedImageView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public string ErrorPlaceholderImagePath { get; set; }

		// A path shows a blank 1x1 image; none clears the view.
		public string ImagePath
		{
			get => imagePath;
			set
			{
				imagePath = value;
				SetImageBitmap(string.IsNullOrEmpty(value) ? null : Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888));
			}
		}
	}
}
