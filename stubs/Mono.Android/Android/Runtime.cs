// Stand-in for Mono.Android's Android.Runtime (not served here): handle ownership, the peer interface, the
// attributes the code carries, JavaCast, and the resource-id manager that gives a library part's Resource
// fields the app's values.
using System;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Struct | AttributeTargets.Enum, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name)
		{
			Name = name;
		}

		public RegisterAttribute(string name, string signature, string connector) : this(name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers { get; set; }
		public bool Conditional { get; set; }
	}

	[AttributeUsage(AttributeTargets.ReturnValue | AttributeTargets.Parameter)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	// Names the app's Resource class, as the generated designer does with IsApplication = true.
	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute(string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; }
		public bool IsApplication { get; set; }
	}

	public static class Extensions
	{
		public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
		{
			return instance == null ? null : (TResult)(object)instance;
		}
	}

	// The app's Resource class holds every resource's value; each library part's Resource fields (public static
	// int) get the app's value of the same kind and name.
	public static class ResourceIdManager
	{
		private static readonly System.Collections.Generic.HashSet<Type> Updated = new System.Collections.Generic.HashSet<Type>();

		public static Type ApplicationResource =>
			AppDomain.CurrentDomain.GetAssemblies()
				.Select(a => (Assembly: a, Designer: a.GetCustomAttribute<ResourceDesignerAttribute>()))
				.Where(d => d.Designer != null && d.Designer.IsApplication)
				.Select(d => d.Assembly.GetType(d.Designer.FullName))
				.FirstOrDefault(t => t != null);

		public static void UpdateIdValues()
		{
			var app = ApplicationResource;
			if (app == null)
				return;
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && a != app.Assembly))
			{
				foreach (var designer in assembly.GetCustomAttributes<ResourceDesignerAttribute>().Where(d => !d.IsApplication))
				{
					var library = assembly.GetType(designer.FullName);
					lock (Updated)
						if (library == null || !Updated.Add(library))
							continue;
					foreach (var kind in library.GetNestedTypes())
					{
						var appKind = app.GetNestedType(kind.Name);
						if (appKind == null)
							continue;
						foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsLiteral && !f.IsInitOnly))
						{
							var value = appKind.GetField(field.Name, BindingFlags.Public | BindingFlags.Static)?.GetValue(null);
							if (value != null && value.GetType() == field.FieldType)
								field.SetValue(null, value);
						}
					}
				}
			}
		}
	}
}
