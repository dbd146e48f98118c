// Stand-in for Mono.Android's JNI layer and the phone's Java VM (not served here): handles name objects, classes
// are found by their JNI names and calls by method name and signature. A Java class is either a stand-in (a plain
// C# class marked [Register] with its Java name, in the "<binding>.Java" assembly a binding carries in place of
// its .aar) or a C# class (a peer made in C# is its own Java object); Java calls on the latter go through the
// binding's connector (its n_* method) when its [Register] names one, else straight to the managed method.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Java.Interop;

namespace Android.Runtime
{
	public static class JNIEnv
	{
		public static IntPtr Handle => JavaVM.Env;

		public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => JavaVM.MethodId(name + "." + signature);
		public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Call(jobject, jmethod, null);
		public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms);
		public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => (bool)Call(jobject, jmethod, null);
		public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool)Call(jobject, jmethod, parms);
		public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod) => (int)Call(jobject, jmethod, null);
		public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (int)Call(jobject, jmethod, parms);
		public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => JavaVM.NewRef(Call(jobject, jmethod, null));
		public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaVM.NewRef(Call(jobject, jmethod, parms));

		private static unsafe object Call(IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			var member = JavaVM.Member(jmethod);
			return JavaVM.Call(JavaVM.Deref(jobject), member, JavaVM.Args(member, i => parms[i].J));
		}

		public static IntPtr NewString(string text) => JavaVM.NewRef(text);

		public static string GetString(IntPtr value, JniHandleOwnership transfer)
		{
			var text = (string)JavaVM.Deref(value);
			JavaVM.Release(value, transfer);
			return text;
		}

		public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : NewLocalRef(value.Handle);
		public static IntPtr NewLocalRef(IntPtr jobject) => JavaVM.NewRef(JavaVM.Deref(jobject));
		public static IntPtr NewGlobalRef(IntPtr jobject) => JavaVM.NewRef(JavaVM.Deref(jobject));
		public static void DeleteLocalRef(IntPtr jobject) => JavaVM.Release(jobject, JniHandleOwnership.TransferLocalRef);
		public static void DeleteGlobalRef(IntPtr jobject) => JavaVM.Release(jobject, JniHandleOwnership.TransferGlobalRef);

		public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] constructorParameters) =>
			JavaVM.New(JavaVM.FindClass(jniClassName), signature, JavaVM.Args(signature, i => constructorParameters[i].J));

		public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] constructorParameters)
		{
		}

		public static IntPtr GetObjectClass(IntPtr jobject) => JavaVM.NewRef(JavaVM.ClassOf(JavaVM.Deref(jobject)));
		public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => ((JavaVM.JavaClass)JavaVM.Deref(clazz)).Type?.IsInstanceOfType(JavaVM.Deref(obj)) == true;
		public static string GetClassNameFromInstance(IntPtr jobject) => JavaVM.ClassOf(JavaVM.Deref(jobject)).Name.Replace('/', '.');

		// A Java array is an object[] of Java objects and values.
		public static IntPtr NewArray<T>(T[] array) => array == null ? IntPtr.Zero : JavaVM.NewRef(array.Select(e => JavaVM.ToJava(e)).ToArray());

		public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var source = (object[])JavaVM.Deref(array_ptr);
			JavaVM.Release(array_ptr, transfer);
			if (source == null)
				return null;
			var array = Array.CreateInstance(element_type, source.Length);
			for (var i = 0; i < source.Length; i++)
				array.SetValue(JavaVM.FromJava(source[i], element_type), i);
			return array;
		}

		public static void CopyArray<T>(IntPtr src, T[] dest)
		{
			var source = (object[])JavaVM.Deref(src);
			for (var i = 0; i < dest.Length; i++)
				dest[i] = (T)JavaVM.FromJava(source[i], typeof(T));
		}

		public static void CopyArray<T>(T[] src, IntPtr dest)
		{
			var target = (object[])JavaVM.Deref(dest);
			for (var i = 0; i < src.Length; i++)
				target[i] = JavaVM.ToJava(src[i]);
		}
	}

	// A value as JNI passes it: a primitive's bits, or a reference's handle.
	public struct JValue
	{
		internal readonly long J;

		public JValue(bool value) : this(value ? 1 : 0) { }
		public JValue(IntPtr value) : this((long)value) { }
		public JValue(long value) => J = value;
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate(Delegate dlg) => dlg;
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
		{
		}
	}

	// The VM. Stand-ins reach it through Call (a Java call on any Java object) and PeerOf (the managed peer, which
	// holds the androidx half of a stand-in that extends an androidx class).
	internal static class JavaVM
	{
		internal static readonly IntPtr Env = (IntPtr)1;
		private static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
		private static long last;
		private static readonly ConditionalWeakTable<object, Java.Lang.Object> peers = new ConditionalWeakTable<object, Java.Lang.Object>();
		private static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass>();
		private static readonly Dictionary<string, Type> peerTypes = new Dictionary<string, Type>();
		private static readonly HashSet<Assembly> searched = new HashSet<Assembly>();
		private static readonly List<string> methodIds = new List<string>();
		private static readonly Type[] primitives = { typeof(bool), typeof(sbyte), typeof(char), typeof(short), typeof(int), typeof(long), typeof(float), typeof(double) };
		private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		// A class: its JNI name and the C# type of its objects (a stand-in, or a C# class or interface).
		internal sealed class JavaClass
		{
			public JavaClass(string name, Type type)
			{
				Name = name;
				Type = type;
			}

			public string Name { get; }
			public Type Type { get; }
		}

		// An object a C# class's constructor is making: it becomes the peer itself.
		private sealed class Pending
		{
		}

		// A reference a peer holds to its own Java object is weak: the peer keeps the object alive, not the table.
		internal static IntPtr NewRef(object value, bool weak = false)
		{
			if (value == null)
				return IntPtr.Zero;
			lock (refs)
			{
				if ((last & 0x1FFF) == 0)
					foreach (var dead in refs.Where(r => r.Value is WeakReference w && !w.IsAlive).Select(r => r.Key).ToList())
						refs.Remove(dead);
				var handle = (IntPtr)(last += 8);
				refs[handle] = weak ? new WeakReference(value) : value;
				return handle;
			}
		}

		internal static object Deref(IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (refs)
				return refs.TryGetValue(handle, out var value) ? value is WeakReference w ? w.Target : value : throw new ArgumentException($"JNI ERROR: invalid reference 0x{(long)handle:x}");
		}

		internal static void Release(IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer != JniHandleOwnership.DoNotTransfer)
				lock (refs)
					refs.Remove(handle);
		}

		internal static void RegisterPeerType(string name, Type type)
		{
			lock (classes)
				if (!peerTypes.ContainsKey(name))
					peerTypes[name] = type;
		}

		// The peer's own reference to the Java object the handle names; a Pending object becomes the peer.
		internal static IntPtr Attach(Java.Lang.Object peer, IntPtr handle, JniHandleOwnership transfer, out object target)
		{
			target = Deref(handle);
			if (target is Pending)
				target = peer;
			else if (target != peer)
				peers.GetValue(target, _ => peer);
			Release(handle, transfer);
			return NewRef(target, weak: true);
		}

		internal static Java.Lang.Object PeerOf(object target) =>
			target as Java.Lang.Object ?? (target != null && peers.TryGetValue(target, out var peer) ? peer : null);

		// The managed peer of a Java object as the wanted type: the existing one, or a new one of the binding's type.
		internal static object Peer(object target, Type wanted)
		{
			if (target == null)
				return null;
			var peer = PeerOf(target);
			if (wanted.IsInstanceOfType(peer))
				return peer;
			if (target is string text)
				return new Java.Lang.String(text);
			return Activator.CreateInstance(PeerType(target, wanted), All, null, new object[] { NewRef(target), JniHandleOwnership.TransferLocalRef }, null);
		}

		private static Type PeerType(object target, Type wanted)
		{
			for (var t = target.GetType(); t != null; t = t.BaseType)
			{
				var name = t.GetCustomAttribute<RegisterAttribute>(false)?.Name;
				Type type = null;
				lock (classes)
					if (name != null && !peerTypes.TryGetValue(name, out type))
						type = TypeManager.Lookup(name);
				if (type != null && wanted.IsAssignableFrom(type) && !type.IsAbstract)
					return type;
			}
			if (wanted.IsInterface)
				return wanted.Assembly.GetType(wanted.GetCustomAttribute<RegisterAttribute>()?.Connector?.Replace('/', '+') ?? "", false)
					?? throw new InvalidCastException($"No invoker for {wanted}.");
			return wanted.IsAbstract ? wanted.Assembly.GetType(wanted.FullName + "Invoker", true) : wanted;
		}

		internal static object ToJava(object value) => value is IJavaObject peer ? Deref(peer.Handle) : value;
		internal static object FromJava(object value, Type type) => typeof(IJavaObject).IsAssignableFrom(type) ? Peer(value, type) : value;

		// The class path: a binding's Java classes are the stand-ins in the assembly "<binding>.Java".
		internal static JavaClass FindClass(string name)
		{
			lock (classes)
			{
				if (classes.TryGetValue(name, out var found))
					return found;
				peerTypes.TryGetValue(name, out var peerType);
				if (peerType != null && searched.Add(peerType.Assembly))
				{
					Assembly jar = null;
					try
					{
						jar = Assembly.Load(new AssemblyName(peerType.Assembly.GetName().Name + ".Java"));
					}
					catch (IOException)
					{
					}
					foreach (var type in jar?.GetTypes() ?? new Type[0])
						if (type.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute r)
							classes[r.Name] = new JavaClass(r.Name, type);
					return FindClass(name);
				}
				var face = peerType?.GetInterfaces().FirstOrDefault(i => i.GetCustomAttribute<RegisterAttribute>()?.Name == name);
				return classes[name] = new JavaClass(name, face ?? peerType);
			}
		}

		internal static JavaClass ClassOf(object value)
		{
			var type = value.GetType();
			var name = value is JavaClass ? "java/lang/Class" : value is string ? "java/lang/String"
				: type.GetCustomAttribute<RegisterAttribute>(false)?.Name ?? "mono/" + type.FullName.Replace('.', '/');
			lock (classes)
				return classes.TryGetValue(name, out var found) ? found : classes[name] = new JavaClass(name, type);
		}

		internal static IntPtr MethodId(string member)
		{
			lock (methodIds)
			{
				var index = methodIds.IndexOf(member);
				if (index < 0)
					methodIds.Add(member);
				return (IntPtr)(index < 0 ? methodIds.Count : index + 1);
			}
		}

		internal static string Member(IntPtr id)
		{
			lock (methodIds)
				return methodIds[(int)id - 1];
		}

		// "name.(Lcom/x/Y;I[I)V" or "(I)V": the parameters' descriptors and the return's.
		internal static (string[] Parameters, string Return) Parse(string member)
		{
			var parameters = new List<string>();
			var i = member.IndexOf('(') + 1;
			while (member[i] != ')')
			{
				var start = i;
				while (member[i] == '[')
					i++;
				i = member[i] == 'L' ? member.IndexOf(';', i) + 1 : i + 1;
				parameters.Add(member.Substring(start, i - start));
			}
			return (parameters.ToArray(), member.Substring(i + 1));
		}

		// The arguments of a call, read as the signature types them from the caller's argument block.
		internal static object[] Args(string member, Func<int, long> value) => Parse(member).Parameters.Select((p, i) => Decode(p[0], value(i))).ToArray();

		private static object Decode(char type, long j)
		{
			switch (type)
			{
				case 'Z': return j != 0;
				case 'B': return (sbyte)j;
				case 'C': return (char)j;
				case 'S': return (short)j;
				case 'I': return (int)j;
				case 'J': return j;
				case 'F': return BitConverter.Int32BitsToSingle((int)j);
				case 'D': return BitConverter.Int64BitsToDouble(j);
				default: return Deref((IntPtr)j);
			}
		}

		private static bool Fits(ParameterInfo[] parameters, string[] descriptors) =>
			parameters.Length == descriptors.Length && parameters.All(p =>
				descriptors[p.Position].Length == 1 ? p.ParameterType == primitives["ZBCSIJFD".IndexOf(descriptors[p.Position][0])] : !p.ParameterType.IsValueType);

		private static object Run(MethodBase method, object target, object[] args)
		{
			try
			{
				return method is ConstructorInfo ctor ? ctor.Invoke(args) : method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		// new: a stand-in's object, or a Pending one for a class written in C#.
		internal static IntPtr New(Type peerType, string signature, object[] args)
		{
			for (var t = peerType; t != null; t = t.BaseType)
				if (t.GetCustomAttribute<RegisterAttribute>(false)?.Name is string name)
					return New(FindClass(name), signature, args);
			return NewRef(new Pending());
		}

		internal static IntPtr New(JavaClass type, string signature, object[] args)
		{
			if (type.Type == null || typeof(IJavaObject).IsAssignableFrom(type.Type))
				return NewRef(new Pending());
			var ctor = type.Type.GetConstructors(All).FirstOrDefault(c => Fits(c.GetParameters(), Parse(signature).Parameters))
				?? throw new MissingMethodException($"java.lang.NoSuchMethodError: {type.Name}.<init>{signature}");
			return NewRef(Run(ctor, null, args));
		}

		// invokevirtual (on an object) or invokestatic (on a class): the member is "name.signature".
		internal static object Call(object target, string member, params object[] args) => Invoke(target == null ? null : ClassOf(target), target, member, args);

		internal static object Invoke(JavaClass type, object target, string member, object[] args)
		{
			var name = member.Substring(0, member.IndexOf('.'));
			var (parameters, returns) = Parse(member);
			if (target == null && type?.Type == null)
				throw new NullReferenceException($"{name} called on null");
			if (target is Java.Lang.Object peer)
				return CallPeer(peer, name, member.Substring(name.Length + 1), parameters, returns, args);
			var method = (target?.GetType() ?? type.Type).GetMethods(All).FirstOrDefault(m => m.Name == name && Fits(m.GetParameters(), parameters))
				?? throw new MissingMethodException($"java.lang.NoSuchMethodError: {type.Name}.{member}");
			return Run(method, target, args);
		}

		private static object CallPeer(Java.Lang.Object peer, string name, string signature, string[] parameters, string returns, object[] args)
		{
			var connector = Connector(peer.GetType(), name, signature);
			if (connector == null)
			{
				var managed = char.ToUpperInvariant(name[0]) + name.Substring(1);
				var method = peer.GetType().GetMethods().FirstOrDefault(m => m.Name == managed && m.GetParameters().Length == args.Length)
					?? throw new MissingMethodException($"java.lang.NoSuchMethodError: {peer.GetType()}.{name}{signature}");
				return Run(method, peer, method.GetParameters().Select((p, i) => p.ParameterType.IsInstanceOfType(args[i]) ? args[i] : FromJava(args[i], p.ParameterType)).ToArray());
			}
			var locals = new List<IntPtr> { NewRef(peer) };
			var values = new object[] { Env, locals[0] }.Concat(args.Select((a, i) => parameters[i].Length == 1 ? a : (object)Keep(locals, NewRef(a)))).ToArray();
			try
			{
				var result = Run(connector.GetType().GetMethod("Invoke"), connector, values);
				if (returns.Length == 1)
					return result;
				var value = Deref((IntPtr)result);
				Release((IntPtr)result, JniHandleOwnership.TransferLocalRef);
				return value;
			}
			finally
			{
				foreach (var local in locals)
					Release(local, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static IntPtr Keep(List<IntPtr> locals, IntPtr handle)
		{
			locals.Add(handle);
			return handle;
		}

		// The delegate a [Register]ed method's connector gives: "GetXHandler" on its own type, or "GetXHandler:Type, Assembly".
		private static Delegate Connector(Type type, string name, string signature)
		{
			var types = type.GetInterfaces().ToList();
			for (var t = type; t != null; t = t.BaseType)
				types.Add(t);
			foreach (var method in types.SelectMany(t => t.GetMethods(All & ~BindingFlags.Static | BindingFlags.DeclaredOnly)))
				if (method.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute r && r.Name == name && r.Signature == signature && !string.IsNullOrEmpty(r.Connector))
				{
					var parts = r.Connector.Split(new[] { ':' }, 2);
					var owner = parts.Length == 1 ? method.DeclaringType
						: method.DeclaringType.Assembly.GetType(parts[1].Split(',')[0].Trim().Replace('/', '+')) ?? Type.GetType(parts[1].Replace('/', '+'), true);
					return (Delegate)owner.GetMethod(parts[0], All).Invoke(null, null);
				}
			return null;
		}

		internal static object Field(JavaClass type, object target, string member, bool set = false, object value = null)
		{
			var name = member.Substring(0, member.IndexOf('.'));
			var field = (target?.GetType() ?? type.Type)?.GetField(name, All) ?? throw new MissingFieldException($"java.lang.NoSuchFieldError: {type.Name}.{name}");
			if (set)
				field.SetValue(target, value);
			return field.GetValue(target);
		}
	}
}
