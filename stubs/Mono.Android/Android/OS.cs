// Stand-in for Mono.Android's Android.OS (not served here): bundles, build constants, and the main looper that
// the phone's host pumps (posted work and the UI thread's synchronization context run there).
using System;
using System.Collections.Generic;
using System.Threading;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Phone")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AndroidX")]

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public Bundle()
		{
		}

		public Bundle(Bundle other)
		{
			if (other != null)
				PutAll(other);
		}

		public ICollection<string> KeySet() => values.Keys;
		public bool ContainsKey(string key) => values.ContainsKey(key);
		public Java.Lang.Object Get(string key) => values.TryGetValue(key, out var value) ? value as Java.Lang.Object ?? new Java.Lang.String(value?.ToString()) : null;
		public string GetString(string key) => values.TryGetValue(key, out var value) ? value?.ToString() : null;
		public string GetString(string key, string defaultValue) => GetString(key) ?? defaultValue;
		public int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var value) && value is int i ? i : defaultValue;
		public bool GetBoolean(string key, bool defaultValue = false) => values.TryGetValue(key, out var value) && value is bool b ? b : defaultValue;
		public void PutString(string key, string value) => values[key] = value;
		public void PutInt(string key, int value) => values[key] = value;
		public void PutLong(string key, long value) => values[key] = value;
		public void PutBoolean(string key, bool value) => values[key] = value;
		public void PutParcelable(string key, IParcelable value) => values[key] = value;
		public void PutAll(Bundle other)
		{
			foreach (var pair in other.values)
				values[pair.Key] = pair.Value;
		}
	}

	public enum BuildVersionCodes
	{
		Jellybean = 16,
		Lollipop = 21,
		M = 23,
		N = 24,
		O = 26,
		P = 28,
		Q = 29,
	}

	// The phone stand-in reports itself as a generic Android 10 device.
	public static class Build
	{
		public static string Display => "stand-in";
		public static string Fingerprint => "generic/stand-in";
		public static string Model => "Phone stand-in";
		public static string Manufacturer => "generic";
		public static string Serial => "unknown";

		public static class VERSION
		{
			public static string Release => "10";
			public static string Sdk => ((int)SdkInt).ToString();
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
		}
	}

	// The UI thread's message queue. The thread that prepares the main looper is the UI thread; work posted from any
	// thread runs there when the host pumps it.
	public sealed class Looper : Java.Lang.Object
	{
		private readonly Queue<Action> queue = new Queue<Action>();
		private readonly AutoResetEvent posted = new AutoResetEvent(false);

		private Looper(Thread thread)
		{
			Thread = thread;
		}

		public static Looper MainLooper { get; private set; }

		public static Looper MyLooper() => MainLooper != null && MainLooper.Thread == Thread.CurrentThread ? MainLooper : null;

		internal Thread Thread { get; }

		internal bool IsCurrentThread => Thread == Thread.CurrentThread;

		// Makes the calling thread the UI thread, with a synchronization context that posts to this looper.
		internal static Looper PrepareMainLooper()
		{
			MainLooper = new Looper(Thread.CurrentThread);
			SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(MainLooper));
			return MainLooper;
		}

		// When the UI thread last ran posted work, and whether work is waiting or running now.
		internal DateTime LastWork { get; private set; } = DateTime.UtcNow;
		internal bool IsBusy
		{
			get
			{
				lock (queue)
					return queue.Count > 0 || running;
			}
		}

		private bool running;

		internal void Post(Action action)
		{
			lock (queue)
				queue.Enqueue(action);
			posted.Set();
		}

		// The UI thread's loop: runs posted work until cancelled. An exception that escapes posted work ends the
		// app, as an uncaught exception on Android's main thread does; it goes to the handler.
		internal void Loop(CancellationToken cancellation, Action<Exception> crashed)
		{
			while (!cancellation.IsCancellationRequested)
			{
				try
				{
					RunPending();
				}
				catch (Exception e)
				{
					crashed(e);
					return;
				}
				posted.WaitOne(20);
			}
		}

		internal void RunPending()
		{
			while (true)
			{
				Action next;
				lock (queue)
				{
					if (queue.Count == 0)
						return;
					next = queue.Dequeue();
					running = true;
				}
				try
				{
					next();
				}
				finally
				{
					lock (queue)
						running = false;
					LastWork = DateTime.UtcNow;
				}
			}
		}

		private sealed class LooperSynchronizationContext : SynchronizationContext
		{
			private readonly Looper looper;

			public LooperSynchronizationContext(Looper looper)
			{
				this.looper = looper;
			}

			public override void Post(SendOrPostCallback d, object state) => looper.Post(() => d(state));

			public override void Send(SendOrPostCallback d, object state)
			{
				if (looper.IsCurrentThread)
				{
					d(state);
					return;
				}
				using (var done = new ManualResetEventSlim())
				{
					looper.Post(() =>
					{
						try
						{
							d(state);
						}
						finally
						{
							done.Set();
						}
					});
					done.Wait();
				}
			}

			public override SynchronizationContext CreateCopy() => this;
		}
	}

	public class Handler : Java.Lang.Object
	{
		private readonly Looper looper;

		public Handler() : this(Looper.MainLooper)
		{
		}

		public Handler(Looper looper)
		{
			this.looper = looper;
		}

		public bool Post(Action action)
		{
			(looper ?? Looper.MainLooper)?.Post(action);
			return true;
		}

		// No clock of its own: delayed work runs with the next pump, after what is already queued.
		public bool PostDelayed(Action action, long delayMillis) => Post(action);
	}
}
