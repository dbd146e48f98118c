// Stand-in for Mono.Android's Java.Lang.Object JNI side and Java.Lang.Enum (not served here): a peer's handle to
// its Java object in the VM (Android/Jni.cs). A peer made in C# is its own Java object, given a handle the first
// time Java sees it; a binding's constructor makes its Java object itself (SetHandle).
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public partial class Object
	{
		private static readonly JniPeerMembers members = new XAPeerMembers("java/lang/Object", typeof(Object));
		private IntPtr handle;
		private object javaObject;
		private bool bindingMade;

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			bindingMade = true;
			SetHandle(handle, transfer);
		}

		public IntPtr Handle
		{
			get
			{
				if (handle == IntPtr.Zero && !bindingMade && !IsDisposed)
				{
					javaObject = this;
					handle = JavaVM.NewRef(this, weak: true);
				}
				return handle;
			}
		}

		public JniObjectReference PeerReference => new JniObjectReference(Handle);
		public virtual JniPeerMembers JniPeerMembers => members;
		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			if (value != IntPtr.Zero)
				handle = JavaVM.Attach(this, value, transfer, out javaObject);
		}

		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			var peer = (T)JavaVM.Peer(JavaVM.Deref(handle), typeof(T));
			JavaVM.Release(handle, transfer);
			return peer;
		}

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T>(handle, transfer);
	}

	[Register("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}
