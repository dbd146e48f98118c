// Stand-in for Realm .NET (not served here): one store shared by every Realm.GetInstance(), upserts keyed by [PrimaryKey],
// kept as Realm keeps its default file (default.realm in the app's personal folder), written at each commit.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Newtonsoft.Json;

namespace Realms
{
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class PrimaryKeyAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers;
		public PreserveAttribute() { }
		public PreserveAttribute(bool allMembers, bool conditional = false) { AllMembers = allMembers; }
	}

	public class RealmObject
	{
		static readonly ConcurrentDictionary<Type, FieldInfo[]> listFields = new ConcurrentDictionary<Type, FieldInfo[]>();

		// Like the Realm weaver, gives every IList<T> property (get-only ones too, through their backing field) an empty list.
		public RealmObject()
		{
			foreach (var field in listFields.GetOrAdd(GetType(), ListFields))
				if (field.GetValue(this) == null)
					field.SetValue(this, Activator.CreateInstance(typeof(List<>).MakeGenericType(field.FieldType.GetGenericArguments())));
		}

		static FieldInfo[] ListFields(Type type)
		{
			var fields = new List<FieldInfo>();
			for (; type != typeof(RealmObject); type = type.BaseType)
				fields.AddRange(type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(f => f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(IList<>)));
			return fields.ToArray();
		}

		// The Realm that manages this object; null until it is added.
		[JsonIgnore]
		public Realm Realm { get; internal set; }
	}

	public sealed class Realm : IDisposable
	{
		static readonly JsonSerializerSettings fileFormat = new JsonSerializerSettings
		{
			TypeNameHandling = TypeNameHandling.All,
			PreserveReferencesHandling = PreserveReferencesHandling.Objects
		};
		static readonly Lazy<Realm> shared = new Lazy<Realm>(Open);
		static readonly ConcurrentDictionary<Type, (PropertyInfo Key, PropertyInfo[] Links)> shapes = new ConcurrentDictionary<Type, (PropertyInfo, PropertyInfo[])>();
		internal readonly object Gate = new object();
		readonly List<RealmObject> objects = new List<RealmObject>();

		Realm() { }

		public static Realm GetInstance() => shared.Value;

		static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "default.realm");

		static Realm Open()
		{
			var realm = new Realm();
			if (File.Exists(FilePath))
				realm.objects.AddRange(JsonConvert.DeserializeObject<List<RealmObject>>(File.ReadAllText(FilePath), fileFormat));
			foreach (var obj in realm.objects)
				obj.Realm = realm;
			return realm;
		}

		public Transaction BeginWrite()
		{
			if (Monitor.IsEntered(Gate))
				throw new InvalidOperationException("The Realm is already in a write transaction.");
			Monitor.Enter(Gate);
			return new Transaction(this, objects.ToList());
		}

		public void Write(Action action)
		{
			using (var transaction = BeginWrite())
			{
				action();
				transaction.Commit();
			}
		}

		public void Add<T>(T obj, bool update = false) where T : RealmObject
		{
			// An object this Realm already manages is left as it is (no write transaction needed), as Realm does.
			if (obj?.Realm == this) return;
			InWrite();
			Manage(obj, update, new HashSet<RealmObject>());
		}

		public void Remove(RealmObject obj)
		{
			if (obj == null) throw new ArgumentNullException(nameof(obj));
			InWrite();
			if (!objects.Remove(obj)) throw new ArgumentException("The object is not managed by this Realm.", nameof(obj));
			obj.Realm = null;
		}

		public void RemoveAll() => RemoveAll<RealmObject>();

		public void RemoveAll<T>() where T : RealmObject
		{
			InWrite();
			foreach (var obj in objects.OfType<T>().ToList()) { objects.Remove(obj); obj.Realm = null; }
		}

		public IQueryable<T> All<T>() where T : RealmObject
		{
			lock (Gate) return objects.OfType<T>().ToList().AsQueryable();
		}

		public T Find<T>(string primaryKey) where T : RealmObject
		{
			lock (Gate) return objects.OfType<T>().FirstOrDefault(o => Equals(Shape(o).Key?.GetValue(o), primaryKey));
		}

		public void Dispose() { }

		void InWrite()
		{
			if (!Monitor.IsEntered(Gate))
				throw new InvalidOperationException("Cannot modify managed objects outside a write transaction.");
		}

		static (PropertyInfo Key, PropertyInfo[] Links) Shape(RealmObject obj) => shapes.GetOrAdd(obj.GetType(), type =>
		{
			var props = type.GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => p.GetIndexParameters().Length == 0).ToArray();
			return (props.FirstOrDefault(p => p.IsDefined(typeof(PrimaryKeyAttribute))),
				props.Where(p => typeof(RealmObject).IsAssignableFrom(p.PropertyType) || typeof(IEnumerable<RealmObject>).IsAssignableFrom(p.PropertyType)).ToArray());
		});

		// Adds (or with update replaces the object of the same type and key), then does the same for the objects it links to.
		void Manage(RealmObject obj, bool update, HashSet<RealmObject> seen)
		{
			if (!seen.Add(obj)) return;
			var shape = Shape(obj);
			if (obj.Realm != this)
			{
				if (shape.Key != null)
				{
					var key = shape.Key.GetValue(obj);
					var old = objects.FirstOrDefault(o => o.GetType() == obj.GetType() && Equals(shape.Key.GetValue(o), key));
					if (old != null && !update)
						throw new InvalidOperationException($"An object of type {obj.GetType().Name} with the primary key '{key}' already exists.");
					if (old != null) { objects.Remove(old); old.Realm = null; }
				}
				objects.Add(obj);
				obj.Realm = this;
			}
			foreach (var link in shape.Links)
			{
				var value = link.GetValue(obj);
				if (value is RealmObject linked) Manage(linked, update, seen);
				else if (value is IEnumerable<RealmObject> list) foreach (var item in list.ToList()) if (item != null) Manage(item, update, seen);
			}
		}

		// At commit, objects put into managed lists or properties during the transaction become managed too.
		internal void Commit()
		{
			var seen = new HashSet<RealmObject>();
			foreach (var obj in objects.ToList()) Manage(obj, true, seen);
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			File.WriteAllText(FilePath, JsonConvert.SerializeObject(objects, fileFormat));
		}

		internal void Rollback(List<RealmObject> before)
		{
			foreach (var obj in objects.Except(before)) obj.Realm = null;
			objects.Clear();
			objects.AddRange(before);
			foreach (var obj in before) obj.Realm = this;
		}
	}

	public sealed class Transaction : IDisposable
	{
		readonly Realm realm;
		readonly List<RealmObject> before;
		bool open = true;

		internal Transaction(Realm realm, List<RealmObject> before) { this.realm = realm; this.before = before; }

		public void Commit()
		{
			if (!open) return;
			realm.Commit();
			End();
		}

		// Without Commit, objects added or removed in the transaction are put back (changed property values are not).
		public void Dispose()
		{
			if (!open) return;
			realm.Rollback(before);
			End();
		}

		void End()
		{
			open = false;
			Monitor.Exit(realm.Gate);
		}
	}
}
