// Stand-in for Mono.Android's Android.Webkit, Android.Net.Http, Android.Media, Android.Provider, Android.Renderscripts,
// Android.Transitions and Android.Animation (not served here). A web view renders nothing: it keeps what it was
// asked to load and tells its client that the page started and finished loading; a web page that redirects is
// followed, as a browser would (its client may take the new address over), and the links of a page show as texts
// that follow them when tapped.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
	public enum CacheModes
	{
		Default = -1,
		NoCache = 2,
	}

	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool DomStorageEnabled { get; set; }
		public bool AllowContentAccess { get; set; }
		public bool AllowFileAccess { get; set; }
		public bool AllowFileAccessFromFileURLs { get; set; }
		public bool AllowUniversalAccessFromFileURLs { get; set; }
		public bool BuiltInZoomControls { get; set; }
		public bool LoadWithOverviewMode { get; set; }
		public bool UseWideViewPort { get; set; }
		public CacheModes CacheMode { get; set; }
		public ZoomDensity DefaultZoom { get; set; }

		public enum ZoomDensity
		{
			Far,
			Medium,
			Close,
		}
	}

	public interface IWebResourceRequest : IJavaObject
	{
		Android.Net.Uri Url { get; }
	}

	public interface IValueCallback : IJavaObject
	{
		void OnReceiveValue(Java.Lang.Object value);
	}

	public class SslErrorHandler : Java.Lang.Object
	{
		public virtual void Proceed()
		{
		}

		public virtual void Cancel()
		{
		}
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
		{
		}

		public virtual void OnPageFinished(WebView view, string url)
		{
		}

		public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error) => handler.Cancel();

		public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;

		public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
	}

	public class WebChromeClient : Java.Lang.Object
	{
	}

	public class WebView : Android.Widget.AbsoluteLayout
	{
		private WebViewClient client = new WebViewClient();

		public WebView(Context context) : base(context)
		{
		}

		public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public WebSettings Settings { get; } = new WebSettings();

		// What the page shows: the address it loaded, or the data it was given.
		public string Url { get; private set; }
		public string Data { get; private set; }

		public void SetWebViewClient(WebViewClient client) => this.client = client ?? new WebViewClient();

		public void SetWebChromeClient(WebChromeClient client)
		{
		}

		public void SetInitialScale(int scaleInPercent)
		{
		}

		public void LoadUrl(string url) => LoadUrl(url, null);

		// A link the page follows: its client may take it over, else the page loads it.
		public void LoadUrl(string url, IDictionary<string, string> additionalHttpHeaders)
		{
			Url = url;
			Data = null;
			Load(url);
		}

		public void LoadData(string data, string mimeType, string encoding)
		{
			Data = data;
			Url = "data:" + mimeType;
			Load(Url);
		}

		public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
		{
			Data = data;
			// With no base address the page is at about:blank, as on Android.
			Url = baseUrl ?? "about:blank";
			Load(Url);
		}

		internal void Follow(string url)
		{
			if (!client.ShouldOverrideUrlLoading(this, new ResourceRequest(url)) && !client.ShouldOverrideUrlLoading(this, url))
				LoadUrl(url);
		}

		private static readonly System.Net.Http.HttpClient Web = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler { AllowAutoRedirect = false });

		private void Load(string url)
		{
			RemoveAllViews();
			var handler = new Android.OS.Handler();
			handler.Post(() => client.OnPageStarted(this, url, null));
			if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
			{
				handler.Post(() => client.OnPageFinished(this, url));
				return;
			}
			Web.GetAsync(url).ContinueWith(t =>
			{
				var location = t.Status == System.Threading.Tasks.TaskStatus.RanToCompletion && (int)t.Result.StatusCode / 100 == 3 ? t.Result.Headers.Location : null;
				var links = t.Status == System.Threading.Tasks.TaskStatus.RanToCompletion && t.Result.IsSuccessStatusCode
					? System.Text.RegularExpressions.Regex.Matches(t.Result.Content.ReadAsStringAsync().Result, "<a href=\"([^\"]*)\">([^<]*)</a>") : null;
				handler.Post(() =>
				{
					client.OnPageFinished(this, url);
					for (var i = 0; links != null && Url == url && i < links.Count; i++)
					{
						var href = links[i].Groups[1].Value;
						var link = new Android.Widget.TextView(Context) { Text = links[i].Groups[2].Value };
						link.Click += (s, e) => Follow(href);
						AddView(link);
					}
					if (location != null && Url == url)
						Follow(new Uri(new Uri(url), location).ToString());
				});
			});
		}

		public void Reload() => Load(Url);

		public void ClearCache(bool includeDiskFiles)
		{
		}

		public void ClearHistory()
		{
		}

		public void EvaluateJavascript(string script, IValueCallback resultCallback) => resultCallback?.OnReceiveValue(null);

		private sealed class ResourceRequest : Java.Lang.Object, IWebResourceRequest
		{
			public ResourceRequest(string url)
			{
				Url = Android.Net.Uri.Parse(url);
			}

			public Android.Net.Uri Url { get; }
		}
	}

	// The phone's cookie jar is empty: there is no browser engine here.
	public class CookieManager : Java.Lang.Object
	{
		public static CookieManager Instance { get; } = new CookieManager();

		public void Flush()
		{
		}

		public void RemoveAllCookie()
		{
		}

		public void RemoveSessionCookie()
		{
		}

		public void RemoveAllCookies(IValueCallback callback) => callback?.OnReceiveValue(new Java.Lang.Boolean(true));

		public void RemoveSessionCookies(IValueCallback callback) => callback?.OnReceiveValue(new Java.Lang.Boolean(true));
	}

	public class CookieSyncManager : Java.Lang.Object
	{
		public static CookieSyncManager CreateInstance(Context context) => new CookieSyncManager();

		public void StartSync()
		{
		}

		public void StopSync()
		{
		}
	}
}

namespace Android.Net.Http
{
	public class SslCertificate : Java.Lang.Object
	{
		public DName IssuedBy { get; } = new DName();
		public DName IssuedTo { get; } = new DName();
		public string ValidNotAfterDate { get; }
		public string ValidNotBeforeDate { get; }

		public class DName : Java.Lang.Object
		{
			public string GetDName() => string.Empty;
		}
	}

	public class SslError : Java.Lang.Object
	{
		public SslCertificate Certificate { get; } = new SslCertificate();
	}
}

namespace Android.Media
{
	public enum RingtoneType
	{
		Ringtone = 1,
		Notification = 2,
	}

	public static class RingtoneManager
	{
		public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/notification_sound");
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public static class Secure
		{
			public const string AndroidId = "android_id";

			// The phone's id: the same for every read on this install.
			public static string GetString(ContentResolver resolver, string name) =>
				name == AndroidId ? Math.Abs(Android.App.ActivityThread.DataDir.GetHashCode()).ToString("x16") : null;
		}
	}
}

namespace Android.Renderscripts
{
	// No compute runs here: a script's output is its input, unchanged.
	public class RenderScript : Java.Lang.Object
	{
		public static RenderScript Create(Context ctx) => new RenderScript();
	}

	public enum AllocationUsage
	{
		Script = 1,
	}

	public class Element : Java.Lang.Object
	{
		public static Element U8_4(RenderScript rs) => new Element();
	}

	public class Allocation : Java.Lang.Object
	{
		private Bitmap content;

		public Type Type { get; } = new Type();

		public static Allocation CreateFromBitmap(RenderScript rs, Bitmap b, MipmapControl mips, AllocationUsage usage) => new Allocation { content = b };

		public static Allocation CreateTyped(RenderScript rs, Type type) => new Allocation();

		internal void From(Allocation other) => content = other.content;

		public void CopyTo(Bitmap b)
		{
			for (var y = 0; content != null && y < Math.Min(b.Height, content.Height); y++)
				for (var x = 0; x < Math.Min(b.Width, content.Width); x++)
					b.SetPixel(x, y, content.GetPixel(x, y));
		}

		public enum MipmapControl
		{
			MipmapNone,
			MipmapFull,
		}
	}

	public class Type : Java.Lang.Object
	{
	}

	public class ScriptIntrinsicBlur : Java.Lang.Object
	{
		private Allocation input;

		public static ScriptIntrinsicBlur Create(RenderScript rs, Element e) => new ScriptIntrinsicBlur();

		public void SetRadius(float radius)
		{
		}

		public void SetInput(Allocation ain) => input = ain;

		public void ForEach(Allocation aout) => aout.From(input);
	}
}

namespace Android.Transitions
{
	public class Transition : Java.Lang.Object
	{
	}

	public class TransitionInflater : Java.Lang.Object
	{
		public static TransitionInflater From(Context context) => new TransitionInflater();

		public Transition InflateTransition(int resource) => new Transition();
	}
}

namespace Android.Animation
{
	public class ValueAnimator : Java.Lang.Object
	{
		public long Duration { get; private set; }

		public virtual ValueAnimator SetDuration(long duration)
		{
			Duration = duration;
			return this;
		}

		public void SetInterpolator(Android.Views.Animations.IInterpolator value)
		{
		}
	}

	// No animation runs here: starting sets the property to its end value.
	public class ObjectAnimator : ValueAnimator
	{
		private object target;
		private string propertyName;
		private float end;

		public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values) =>
			new ObjectAnimator { target = target, propertyName = propertyName, end = values[values.Length - 1] };

		public override ValueAnimator SetDuration(long duration) => base.SetDuration(duration);

		public void Start()
		{
			var name = char.ToUpperInvariant(propertyName[0]) + propertyName.Substring(1);
			var property = target.GetType().GetProperty(name);
			if (property != null && property.CanWrite && property.PropertyType == typeof(float))
				property.SetValue(target, end);
		}
	}
}
