// Stand-in for Mono.Android's Android.Content.Res (not served here). A resource's id and name come from the app's
// Resource class (the generated designer the app ships); its content comes from the resource XML that each part
// embeds as "Resources/<folder>/<file>.xml" (layouts, menus, values).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
	public enum Orientation
	{
		Undefined = 0,
		Portrait = 1,
		Landscape = 2,
	}

	public class Configuration : Java.Lang.Object
	{
		public Orientation Orientation { get; set; } = Orientation.Portrait;
		public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
	}

	public class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager Instance = new AssetManager();

		public Stream Open(string fileName) => throw new Java.IO.FileNotFoundException(fileName);
	}

	public class ColorStateList : Java.Lang.Object
	{
		private ColorStateList(int color)
		{
			DefaultColor = color;
		}

		public int DefaultColor { get; }

		public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(color.ToArgb());
	}

	// The app's resources: ids by kind and name, and the values and files behind them.
	internal static class ResourceTable
	{
		private static readonly Dictionary<string, string> KindOfType = new Dictionary<string, string>
		{
			["id"] = "Id", ["layout"] = "Layout", ["menu"] = "Menu", ["string"] = "String", ["color"] = "Color", ["dimen"] = "Dimension",
			["drawable"] = "Drawable", ["mipmap"] = "Mipmap", ["attr"] = "Attribute", ["style"] = "Style", ["anim"] = "Animation",
			["bool"] = "Boolean", ["integer"] = "Integer", ["array"] = "Array", ["raw"] = "Raw", ["xml"] = "Xml", ["font"] = "Font",
		};

		private static Dictionary<int, (string Kind, string Name)> names;
		private static Dictionary<(string Kind, string Name), string> values;
		private static int valuesOfAssemblies;

		// A part loaded later (a module's Android part) brings its values too.
		static ResourceTable() => AppDomain.CurrentDomain.AssemblyLoad += (s, e) => values = null;

		public static string TypeOfKind(string kind) => KindOfType.FirstOrDefault(k => k.Value == kind).Key ?? kind.ToLowerInvariant();

		public static int GetId(string type, string name)
		{
			if (!KindOfType.TryGetValue(type, out var kind))
				kind = type;
			var field = ResourceIdManager.ApplicationResource?.GetNestedType(kind)?.GetField(name.Replace('.', '_'), BindingFlags.Public | BindingFlags.Static);
			return field?.GetValue(null) is int id ? id : 0;
		}

		public static (string Kind, string Name) GetName(int id)
		{
			if (names == null)
			{
				var all = new Dictionary<int, (string, string)>();
				var app = ResourceIdManager.ApplicationResource;
				if (app != null)
					foreach (var kind in app.GetNestedTypes())
						foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
							all[(int)field.GetValue(null)] = (kind.Name, field.Name);
				names = all;
			}
			return names.TryGetValue(id, out var name) ? name : (null, null);
		}

		// "Resources/<folder>/<file>" embedded in any loaded assembly; the folder may carry qualifiers ("values-en").
		public static IEnumerable<XDocument> Files(string folder, string fileName = null)
		{
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
			{
				string[] resourceNames;
				try
				{
					resourceNames = assembly.GetManifestResourceNames();
				}
				catch (NotSupportedException)
				{
					continue;
				}
				foreach (var resource in resourceNames.Where(n => n.StartsWith("Resources/" + folder + "/", StringComparison.Ordinal)))
				{
					if (fileName != null && Path.GetFileNameWithoutExtension(resource) != fileName)
						continue;
					using (var stream = assembly.GetManifestResourceStream(resource))
						yield return XDocument.Load(stream);
				}
			}
		}

		public static XDocument File(string folder, string fileName) =>
			Files(folder, fileName).FirstOrDefault() ?? throw new Resources.NotFoundException($"Resource {folder}/{fileName} is not in the app");

		public static XDocument File(int id, string expectedKind)
		{
			var (kind, name) = GetName(id);
			if (kind != expectedKind)
				throw new Resources.NotFoundException($"Resource ID #0x{id:x} is not a {expectedKind}");
			return File(TypeOfKind(kind), name);
		}

		// values/*.xml: <string>, <color>, <dimen>, <bool>, <integer>, <item type=...>, <style> (its parent and items);
		// read again once more parts are loaded (the app's values are those of all its parts).
		public static string GetValue(string kind, string name)
		{
			if (values == null || valuesOfAssemblies != AppDomain.CurrentDomain.GetAssemblies().Length)
			{
				valuesOfAssemblies = AppDomain.CurrentDomain.GetAssemblies().Length;
				var all = new Dictionary<(string, string), string>();
				foreach (var document in Files("values"))
					foreach (var element in document.Root.Elements())
					{
						var elementKind = element.Name.LocalName == "item" ? (string)element.Attribute("type") : element.Name.LocalName;
						if (elementKind == null || !KindOfType.TryGetValue(elementKind == "dimen" ? "dimen" : elementKind, out var valueKind))
							continue;
						var valueName = ((string)element.Attribute("name"))?.Replace('.', '_');
						all[(valueKind, valueName)] = valueKind == "Style" ? element.ToString() : element.Value;
					}
				values = all;
			}
			return values.TryGetValue((kind, name), out var value) ? Resolve(value) : null;
		}

		// "@string/x" and "@color/x" give the value they name; other text is the value itself.
		public static string Resolve(string value)
		{
			if (value == null || !value.StartsWith("@") || value.StartsWith("@+") || !value.Contains("/"))
				return value;
			var parts = value.Substring(1).Split('/');
			var type = parts[0].Contains(":") ? parts[0].Substring(parts[0].IndexOf(':') + 1) : parts[0];
			if (type != "string" && type != "color" && type != "dimen" && type != "bool" && type != "integer")
				return value;
			return GetValue(KindOfType[type], parts[1]) ?? value;
		}
	}

	public class Resources : Java.Lang.Object
	{
		public static Resources System { get; } = new Resources();

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
		public Configuration Configuration { get; } = new Configuration();

		public int GetIdentifier(string name, string defType, string defPackage) => ResourceTable.GetId(defType, name);

		public string GetResourceName(int resid)
		{
			var (kind, name) = ResourceTable.GetName(resid);
			if (kind == null)
				throw new NotFoundException($"Unable to find resource ID #0x{resid:x}");
			return $"{Android.App.ActivityThread.PackageName}:{ResourceTable.TypeOfKind(kind)}/{name}";
		}

		public string GetString(int id) => Value(id, "String");

		public string GetString(int id, params Java.Lang.Object[] formatArgs) => string.Format(GetString(id), formatArgs.Cast<object>().ToArray());

		public int GetColor(int id) => Android.Graphics.Color.ParseColor(Value(id, "Color")).ToArgb();

		public float GetDimension(int id) => ParseDimension(Value(id, "Dimension"), DisplayMetrics);

		public int GetDimensionPixelSize(int id) => (int)Math.Round(GetDimension(id));

		public bool GetBoolean(int id) => bool.Parse(Value(id, "Boolean"));

		public int GetInteger(int id) => int.Parse(Value(id, "Integer"), CultureInfo.InvariantCulture);

		// Drawables are blank here: every drawable resource is a transparent one.
		public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent) { ResourceId = id };

		public Theme NewTheme() => new Theme(this);

		private static string Value(int id, string kind)
		{
			var (foundKind, name) = ResourceTable.GetName(id);
			var value = foundKind == kind ? ResourceTable.GetValue(kind, name) : null;
			return value ?? throw new NotFoundException($"{kind} resource ID #0x{id:x}");
		}

		internal static float ParseDimension(string text, DisplayMetrics metrics)
		{
			if (string.IsNullOrEmpty(text))
				return 0;
			var unit = new string(text.Reverse().TakeWhile(char.IsLetter).Reverse().ToArray());
			var number = float.Parse(text.Substring(0, text.Length - unit.Length), CultureInfo.InvariantCulture);
			return unit == "dp" || unit == "dip" || unit == "sp" ? number * metrics.Density : number;
		}

		public class NotFoundException : Java.Lang.RuntimeException
		{
			public NotFoundException(string message) : base(message)
			{
			}
		}

		// The app's theme: the items of its theme style in values (and of the styles it inherits).
		public class Theme : Java.Lang.Object
		{
			private readonly Resources resources;

			internal Theme(Resources resources)
			{
				this.resources = resources;
			}

			public bool ResolveAttribute(int resid, TypedValue outValue, bool resolveRefs)
			{
				var (kind, name) = ResourceTable.GetName(resid);
				var value = kind == "Attribute" ? Item(ActivityThread_ThemeName(), name) : null;
				if (value == null)
					return false;
				outValue.Set(value);
				return true;
			}

			public TypedArray ObtainStyledAttributes(int[] attrs) => new TypedArray(null, attrs);

			public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) => new TypedArray(set, attrs);

			private static string ActivityThread_ThemeName() => Android.App.ActivityThread.Manifest.Theme;

			internal static string Item(string styleName, string itemName)
			{
				for (var depth = 0; styleName != null && depth < 16; depth++)
				{
					var xml = ResourceTable.GetValue("Style", styleName.Replace('.', '_'));
					if (xml == null)
						return null;
					var style = XElement.Parse(xml);
					var item = style.Elements("item").FirstOrDefault(i => ((string)i.Attribute("name"))?.Split(':').Last() == itemName);
					if (item != null)
						return item.Value;
					styleName = ((string)style.Attribute("parent"))?.Replace("@style/", "") ?? (styleName.Contains(".") ? styleName.Substring(0, styleName.LastIndexOf('.')) : null);
				}
				return null;
			}
		}
	}

	// The values of a view's attributes (or the theme's, with no attribute set) for a styleable's attrs, by index.
	public class TypedArray : Java.Lang.Object
	{
		private readonly IAttributeSet set;
		private readonly int[] attrs;

		internal TypedArray(IAttributeSet set, int[] attrs)
		{
			this.set = set;
			this.attrs = attrs ?? new int[0];
		}

		public int Length() => attrs.Length;

		private string Raw(int index)
		{
			if (index < 0 || index >= attrs.Length)
				return null;
			var (_, name) = ResourceTable.GetName(attrs[index]);
			if (name == null)
				return null;
			var attributeName = name.StartsWith("android_") ? name.Substring("android_".Length) : name;
			var value = set != null ? set.GetAttributeValue(null, attributeName) : Resources.Theme.Item(Android.App.ActivityThread.Manifest.Theme, attributeName);
			return ResourceTable.Resolve(value);
		}

		public bool HasValue(int index) => Raw(index) != null;
		public string GetString(int index) => Raw(index);
		public bool GetBoolean(int index, bool defValue) => bool.TryParse(Raw(index), out var value) ? value : defValue;
		public float GetFloat(int index, float defValue) => float.TryParse(Raw(index), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : defValue;
		public int GetInt(int index, int defValue) => int.TryParse(Raw(index), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : defValue;
		public int GetInteger(int index, int defValue) => GetInt(index, defValue);
		public int GetColor(int index, int defValue) => Raw(index) is string text && text.StartsWith("#") ? Android.Graphics.Color.ParseColor(text).ToArgb() : defValue;
		public float GetDimension(int index, float defValue) => Raw(index) is string text ? Resources.ParseDimension(text, Resources.System.DisplayMetrics) : defValue;
		public int GetDimensionPixelSize(int index, int defValue) => Raw(index) is string text ? (int)Resources.ParseDimension(text, Resources.System.DisplayMetrics) : defValue;

		public int GetResourceId(int index, int defValue)
		{
			var text = Raw(index);
			if (text == null || !text.StartsWith("@"))
				return defValue;
			var parts = text.TrimStart('@', '+').Split('/');
			var id = ResourceTable.GetId(parts[0], parts[1]);
			return id == 0 ? defValue : id;
		}

		public void Recycle()
		{
		}
	}
}

namespace Java.IO
{
	public class FileNotFoundException : Java.Lang.Exception
	{
		public FileNotFoundException(string message) : base(message)
		{
		}
	}
}
