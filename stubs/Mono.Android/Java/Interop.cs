// Stand-in for Java.Interop (not served here): the peer members a binding calls Java through (methods and fields by
// "name.signature", run by the VM in Android/Jni.cs), argument values, object references, the binding's type map
// and the helper its events use.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Calrario.MaterialDateTimePicker.Java")]

namespace Java.Interop
{
	public struct JniObjectReference
	{
		public JniObjectReference(IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
		public bool IsValid => Handle != IntPtr.Zero;
	}

	// A value as JNI passes it: a primitive's bits, or a reference's handle.
	public struct JniArgumentValue
	{
		internal readonly long J;

		public JniArgumentValue(bool value) : this(value ? 1 : 0) { }
		public JniArgumentValue(float value) : this(BitConverter.SingleToInt32Bits(value)) { }
		public JniArgumentValue(double value) : this(BitConverter.DoubleToInt64Bits(value)) { }
		public JniArgumentValue(IntPtr value) : this((long)value) { }
		public JniArgumentValue(JniObjectReference value) : this((long)value.Handle) { }
		public JniArgumentValue(long value) => J = value;
	}

	public sealed class JniType
	{
		private IntPtr reference;

		internal JniType(string name)
		{
			Name = name;
		}

		public string Name { get; }
		public JniObjectReference PeerReference => new JniObjectReference(reference != IntPtr.Zero ? reference : reference = JavaVM.NewRef(JavaVM.FindClass(Name)));
	}

	public class JniPeerMembers
	{
		private JniType type;

		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JavaVM.RegisterPeerType(jniPeerTypeName, managedPeerType);
			InstanceMethods = new JniInstanceMethods();
			StaticMethods = new JniStaticMethods(this);
			InstanceFields = new JniInstanceFields();
			StaticFields = new JniStaticFields(this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ?? (type = new JniType(JniPeerTypeName));
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }
		private JavaVM.JavaClass Class => JavaVM.FindClass(JniPeerTypeName);

		private static object Self(IJavaPeerable self) => JavaVM.Deref(((IJavaObject)self).Handle);
		private static unsafe object[] Args(string member, JniArgumentValue* p) => JavaVM.Args(member, i => p[i].J);
		private static JniObjectReference Ref(object value) => new JniObjectReference(JavaVM.NewRef(value));

		public sealed class JniInstanceMethods
		{
			internal JniInstanceMethods()
			{
			}

			public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
				new JniObjectReference(JavaVM.New(declaringType, constructorSignature, Args(constructorSignature, parameters)));

			public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
			}

			public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters);
			public unsafe void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters);
			public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Invoke(encodedMember, self, parameters);
			public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Invoke(encodedMember, self, parameters);
			public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref(Invoke(encodedMember, self, parameters));

			private static unsafe object Invoke(string member, IJavaPeerable self, JniArgumentValue* parameters) => JavaVM.Call(Self(self), member, Args(member, parameters));
		}

		public sealed class JniStaticMethods
		{
			private readonly JniPeerMembers members;

			internal JniStaticMethods(JniPeerMembers members)
			{
				this.members = members;
			}

			public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) =>
				Ref(JavaVM.Invoke(members.Class, null, encodedMember, Args(encodedMember, parameters)));
		}

		public sealed class JniInstanceFields
		{
			internal JniInstanceFields()
			{
			}

			public int GetInt32Value(string encodedMember, IJavaPeerable self) => (int)JavaVM.Field(null, Self(self), encodedMember);
			public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => (bool)JavaVM.Field(null, Self(self), encodedMember);
			public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => Ref(JavaVM.Field(null, Self(self), encodedMember));
			public void SetValue(string encodedMember, IJavaPeerable self, int value) => JavaVM.Field(null, Self(self), encodedMember, true, value);
			public void SetValue(string encodedMember, IJavaPeerable self, bool value) => JavaVM.Field(null, Self(self), encodedMember, true, value);
			public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => JavaVM.Field(null, Self(self), encodedMember, true, JavaVM.Deref(value.Handle));
		}

		public sealed class JniStaticFields
		{
			private readonly JniPeerMembers members;

			internal JniStaticFields(JniPeerMembers members)
			{
				this.members = members;
			}

			public int GetInt32Value(string encodedMember) => (int)JavaVM.Field(members.Class, null, encodedMember);
			public JniObjectReference GetObjectValue(string encodedMember) => Ref(JavaVM.Field(members.Class, null, encodedMember));
			public void SetValue(string encodedMember, int value) => JavaVM.Field(members.Class, null, encodedMember, true, value);
		}
	}

	// The binding's map of its Java packages to managed types, asked when a Java object needs a new peer.
	public static class TypeManager
	{
		private static readonly List<(string Package, Converter<string, Type> Lookup)> packages = new List<(string, Converter<string, Type>)>();

		public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages)
				TypeManager.packages.AddRange(packages.Zip(lookups, (p, l) => (p, l)));
		}

		public static string LookupTypeMapping(string[] mappings, string javaType) =>
			mappings.FirstOrDefault(m => m.StartsWith(javaType + ":", StringComparison.Ordinal))?.Substring(javaType.Length + 1);

		internal static Type Lookup(string javaType)
		{
			var package = javaType.Substring(0, Math.Max(0, javaType.LastIndexOf('/')));
			lock (packages)
				return packages.Where(p => p.Package == package).Select(p => p.Lookup(javaType)).FirstOrDefault(t => t != null);
		}
	}

	// An event's handlers share one implementor, installed as the Java listener with the first handler and removed
	// with the last.
	public static class EventHelper
	{
		public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (!(implementor?.Target is TImplementor impl))
			{
				impl = creator();
				implementor = new WeakReference(impl, true);
				setListener(impl);
			}
			add(impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (!(implementor?.Target is TImplementor impl))
				return;
			remove(impl);
			if (!empty(impl))
				return;
			unsetListener(impl);
			impl.Dispose();
			implementor = null;
		}
	}
}
