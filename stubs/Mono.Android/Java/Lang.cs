// Stand-in for Mono.Android's Java.Lang, Java.IO, Java.Util, Java.Security and Javax.Net.Ssl (not served here):
// the peer base class and the Java types the code names, as plain managed objects.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
	}
}

namespace Java.Lang
{
	// The managed peer of a Java object. Here every peer is managed only: Handle is the value it was made with.
	public partial class Object : IJavaObject, Java.Interop.IJavaPeerable
	{
		public Object()
		{
		}

		public bool IsDisposed { get; private set; }

		public void Dispose()
		{
			if (IsDisposed)
				return;
			IsDisposed = true;
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public static implicit operator Object(string value) => value == null ? null : new String(value);
		public static implicit operator Object(int value) => new Integer(value);
		public static implicit operator Object(bool value) => new Boolean(value);
		public static explicit operator string(Object value) => value?.ToString();
	}

	public interface ICharSequence : IJavaObject
	{
		int Length();
		char CharAt(int index);
		ICharSequence SubSequenceFormatted(int start, int end);
	}

	public interface IRunnable : IJavaObject
	{
		void Run();
	}

	public interface IComparable : IJavaObject
	{
		int CompareTo(Object o);
	}

	public sealed class String : Object, ICharSequence
	{
		private readonly string value;

		public String(string value)
		{
			this.value = value ?? string.Empty;
		}

		public int Length() => value.Length;
		public char CharAt(int index) => value[index];
		public string SubSequence(int start, int end) => value.Substring(start, end - start);
		public ICharSequence SubSequenceFormatted(int start, int end) => new String(SubSequence(start, end));
		public override string ToString() => value;
		public override bool Equals(object obj) => obj is String other && other.value == value;
		public override int GetHashCode() => value.GetHashCode();
	}

	public sealed class StringBuilder : Object, ICharSequence
	{
		private readonly System.Text.StringBuilder builder;

		public StringBuilder(string text)
		{
			builder = new System.Text.StringBuilder(text);
		}

		public StringBuilder(int capacity)
		{
			builder = new System.Text.StringBuilder(capacity);
		}

		public StringBuilder Append(string text)
		{
			builder.Append(text);
			return this;
		}

		public int Length() => builder.Length;
		public char CharAt(int index) => builder[index];
		public ICharSequence SubSequenceFormatted(int start, int end) => new String(builder.ToString(start, end - start));
		public override string ToString() => builder.ToString();
	}

	public sealed class Integer : Object
	{
		public Integer(int value)
		{
			Value = value;
		}

		public int Value { get; }
		public int IntValue() => Value;
		public override string ToString() => Value.ToString();
		public override bool Equals(object obj) => obj is Integer other && other.Value == Value;
		public override int GetHashCode() => Value;
	}

	public sealed class Boolean : Object
	{
		public Boolean(bool value)
		{
			Value = value;
		}

		public static readonly Boolean True = new Boolean(true);

		public bool Value { get; }
		public bool BooleanValue() => Value;
		public override string ToString() => Value ? "true" : "false";
	}

	public static class Character
	{
		public static string ToString(char c) => c.ToString();
	}

	public static class Math
	{
		public static int Max(int a, int b) => System.Math.Max(a, b);
		public static float Max(float a, float b) => System.Math.Max(a, b);
	}

	public class Throwable : System.Exception
	{
		public Throwable()
		{
		}

		public Throwable(string message) : base(message)
		{
		}
	}

	public class Exception : Throwable
	{
		public Exception()
		{
		}

		public Exception(string message) : base(message)
		{
		}
	}

	public class RuntimeException : Exception
	{
		public RuntimeException()
		{
		}

		public RuntimeException(string message) : base(message)
		{
		}
	}

	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException(string message) : base(message)
		{
		}
	}

	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException(string message) : base(message)
		{
		}
	}

	public class IndexOutOfBoundsException : RuntimeException
	{
		public IndexOutOfBoundsException(string message) : base(message)
		{
		}
	}

	public class ClassNotFoundException : Exception
	{
		public ClassNotFoundException(string message) : base(message)
		{
		}
	}
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File(string path)
		{
			Path = path;
		}

		public string Path { get; }
		public string AbsolutePath => System.IO.Path.GetFullPath(Path);
		public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
	}
}

namespace Java.Util
{
	public class Date : Java.Lang.Object
	{
	}
}

namespace Java.Security
{
	public class KeyStore : Java.Lang.Object
	{
	}
}

namespace Java.Security.Cert
{
	public class Certificate : Java.Lang.Object
	{
	}

	public class X509Certificate : Certificate
	{
	}
}

namespace Javax.Net.Ssl
{
	public interface ITrustManager : IJavaObject
	{
	}

	public interface IX509TrustManager : ITrustManager
	{
		void CheckClientTrusted(Java.Security.Cert.X509Certificate[] chain, string authType);
		void CheckServerTrusted(Java.Security.Cert.X509Certificate[] chain, string authType);
		Java.Security.Cert.X509Certificate[] GetAcceptedIssuers();
	}

	// No certificate store here: the default factory's trust managers accept what the machine's own TLS accepts.
	public class TrustManagerFactory : Java.Lang.Object
	{
		public static string DefaultAlgorithm => "PKIX";
		public static TrustManagerFactory GetInstance(string algorithm) => new TrustManagerFactory();
		public void Init(Java.Security.KeyStore keyStore) { }
		public ITrustManager[] GetTrustManagers() => new ITrustManager[0];
	}
}
