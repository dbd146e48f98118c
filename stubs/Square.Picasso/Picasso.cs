// Stand-in for Square.Picasso (not served here): no network images here, so a request gives a blank bitmap of the size asked (1x1 without one), through its transformations, at once.
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Widget;
using System.Collections.Generic;

namespace Square.Picasso
{
	public enum MemoryPolicy
	{
		NoCache,
		NoStore,
	}

	public enum NetworkPolicy
	{
		NoCache,
		NoStore,
	}

	public interface IDownloader : IJavaObject
	{
	}

	public interface ITarget : IJavaObject
	{
		void OnBitmapFailed(Java.Lang.Exception e, Drawable errorDrawable);
		void OnBitmapLoaded(Bitmap bitmap, Picasso.LoadedFrom from);
		void OnPrepareLoad(Drawable placeHolderDrawable);
	}

	public interface ITransformation : IJavaObject
	{
		string Key { get; }
		Bitmap Transform(Bitmap source);
	}

	public class OkHttp3Downloader : Java.Lang.Object, IDownloader
	{
		public OkHttp3Downloader(Context context)
		{
		}
	}

	public class Picasso : Java.Lang.Object
	{
		private static Picasso instance;

		private Picasso()
		{
		}

		public static Picasso With(Context context) => instance ?? (instance = new Picasso());

		public RequestCreator Load(string path) => new RequestCreator();
		public RequestCreator Load(Android.Net.Uri uri) => new RequestCreator();
		public RequestCreator Load(int resourceId) => new RequestCreator();

		public enum LoadedFrom
		{
			Memory,
			Disk,
			Network,
		}

		public class Builder : Java.Lang.Object
		{
			public Builder(Context context)
			{
			}

			public Builder Downloader(IDownloader downloader) => this;
			public Picasso Build() => new Picasso();
		}
	}

	public class RequestCreator : Java.Lang.Object
	{
		private readonly List<ITransformation> transformations = new List<ITransformation>();
		private int width = 1, height = 1;

		internal RequestCreator()
		{
		}

		public RequestCreator Fit() => this;
		public RequestCreator NetworkPolicy(NetworkPolicy policy, params NetworkPolicy[] additional) => this;
		public RequestCreator MemoryPolicy(MemoryPolicy policy, params MemoryPolicy[] additional) => this;
		public RequestCreator Placeholder(int placeholderResId) => this;
		public RequestCreator Placeholder(Drawable placeholderImage) => this;

		public RequestCreator Resize(int targetWidth, int targetHeight)
		{
			width = targetWidth;
			height = targetHeight;
			return this;
		}

		public RequestCreator Transform(ITransformation transformation)
		{
			transformations.Add(transformation);
			return this;
		}

		public Bitmap Get()
		{
			var bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
			foreach (var transformation in transformations)
				bitmap = transformation.Transform(bitmap);
			return bitmap;
		}

		public void Into(ImageView target) => target.SetImageBitmap(Get());

		public void Into(ITarget target)
		{
			target.OnPrepareLoad(null);
			target.OnBitmapLoaded(Get(), Picasso.LoadedFrom.Network);
		}
	}
}
