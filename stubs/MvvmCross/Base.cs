// Stand-in for MvvmCross 8.x (not served here): MvvmCross.Base, MvvmCross.Exceptions, MvvmCross.Logging.
using System;
using System.Threading.Tasks;

namespace MvvmCross.Base
{
	public interface IMvxJsonConverter : IMvxTextSerializer
	{
	}

	public interface IMvxResourceLoader
	{
		bool ResourceExists(string resourcePath);
		string GetTextResource(string resourcePath);
	}

	public interface IMvxMainThreadAsyncDispatcher
	{
		Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true);
	}

	// There is no UI thread here: the action runs inline on the calling thread.
	public class MvxInlineMainThreadDispatcher : IMvxMainThreadAsyncDispatcher
	{
		public static readonly MvxInlineMainThreadDispatcher Instance = new MvxInlineMainThreadDispatcher();

		public Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true)
		{
			try
			{
				action();
			}
			catch (Exception) when (maskExceptions)
			{
			}
			return Task.CompletedTask;
		}
	}

	public abstract class MvxMainThreadDispatchingObject
	{
		protected IMvxMainThreadAsyncDispatcher AsyncDispatcher =>
			Mvx.IoCProvider != null && Mvx.IoCProvider.TryResolve(out IMvxMainThreadAsyncDispatcher dispatcher) ? dispatcher : MvxInlineMainThreadDispatcher.Instance;

		protected void InvokeOnMainThread(Action action, bool maskExceptions = true)
		{
			AsyncDispatcher.ExecuteOnMainThreadAsync(action, maskExceptions);
		}
	}

	public class MvxValueEventArgs<T> : EventArgs
	{
		public MvxValueEventArgs(T value)
		{
			Value = value;
		}

		public T Value { get; private set; }
	}
}

namespace MvvmCross.Exceptions
{
	public class MvxException : Exception
	{
		public MvxException(string message) : base(message)
		{
		}

		public MvxException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	public static class MvxExceptionExtensions
	{
		// The exception with its inner exceptions and stack.
		public static string ToLongString(this Exception exception) => exception?.ToString() ?? string.Empty;
	}

	public class MvxIoCResolveException : MvxException
	{
		public MvxIoCResolveException(string message) : base(message)
		{
		}
	}
}

namespace MvvmCross.Logging
{
	// Left over from MvvmCross 7.x; the code still names it.
	public enum MvxLogLevel
	{
		Trace,
		Debug,
		Info,
		Warn,
		Error,
		Fatal
	}
}
