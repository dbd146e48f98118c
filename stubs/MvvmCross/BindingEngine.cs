// Stand-in for MvvmCross 8.x (not served here): the binding engine. A binding follows a source path on the data
// context (dots and indexers, through INotifyPropertyChanged), converts the value and sets a target binding on the
// UI thread; two-way bindings write the target's changes back. Targets come from a registry of named factories,
// else from the target's event (a command) or property of that name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Input;
using MvvmCross.Base;
using MvvmCross.Binding.Attributes;
using MvvmCross.Binding.Binders;
using MvvmCross.Binding.Bindings;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;

namespace MvvmCross.Binding.Bindings.Target
{
	public class MvxTargetChangedEventArgs : EventArgs
	{
		public MvxTargetChangedEventArgs(object value)
		{
			Value = value;
		}

		public object Value { get; }
	}

	public interface IMvxTargetBinding : IMvxBinding
	{
		Type TargetType { get; }
		MvxBindingMode DefaultMode { get; }
		void SetValue(object value);
		void SubscribeToEvents();
		event EventHandler<MvxTargetChangedEventArgs> ValueChanged;
	}

	public abstract class MvxTargetBinding : MvxBinding, IMvxTargetBinding
	{
		protected MvxTargetBinding(object target)
		{
			Target = target;
		}

		protected object Target { get; private set; }

		public abstract Type TargetType { get; }

		public virtual MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

		public event EventHandler<MvxTargetChangedEventArgs> ValueChanged;

		public virtual void SubscribeToEvents()
		{
		}

		public abstract void SetValue(object value);

		protected virtual void FireValueChanged(object newValue) => ValueChanged?.Invoke(this, new MvxTargetChangedEventArgs(newValue));

		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing)
				Target = null;
			base.Dispose(isDisposing);
		}
	}

	public abstract class MvxConvertingTargetBinding : MvxTargetBinding
	{
		private bool isUpdatingTarget;

		protected MvxConvertingTargetBinding(object target) : base(target)
		{
		}

		// A value the target raises while the binding itself is setting it is not echoed back to the source.
		protected bool IsUpdatingTarget => isUpdatingTarget;

		public override void SetValue(object value)
		{
			var target = Target;
			if (target == null)
				return;
			isUpdatingTarget = true;
			try
			{
				SetValueImpl(target, MakeSafeValue(value));
			}
			finally
			{
				isUpdatingTarget = false;
			}
		}

		protected abstract void SetValueImpl(object target, object value);

		protected virtual object MakeSafeValue(object value) => MvxSafeValue.Make(value, TargetType);

		protected override void FireValueChanged(object newValue)
		{
			if (!isUpdatingTarget)
				base.FireValueChanged(newValue);
		}
	}

	internal static class MvxSafeValue
	{
		// Fits a value to the target's type: text for strings, the type's default for null value types, numbers and
		// enums converted.
		public static object Make(object value, Type targetType)
		{
			if (targetType == null || targetType == typeof(object))
				return value;
			var underlying = Nullable.GetUnderlyingType(targetType) ?? targetType;
			if (value == null)
				return targetType.IsValueType && Nullable.GetUnderlyingType(targetType) == null ? Activator.CreateInstance(targetType) : null;
			if (underlying.IsInstanceOfType(value))
				return value;
			if (underlying == typeof(string))
				return Convert.ToString(value, CultureInfo.CurrentCulture);
			if (underlying.IsEnum)
				return value is string text ? Enum.Parse(underlying, text, true) : Enum.ToObject(underlying, value);
			if (value is IConvertible)
			{
				try
				{
					return Convert.ChangeType(value, underlying, CultureInfo.CurrentCulture);
				}
				catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
				{
					return targetType.IsValueType ? Activator.CreateInstance(targetType) : null;
				}
			}
			return value;
		}
	}

	// A public property of the target; two-way when the target has a "<Property>Changed" event.
	public class MvxPropertyInfoTargetBinding : MvxConvertingTargetBinding
	{
		private readonly EventInfo changed;
		private Delegate handler;

		public MvxPropertyInfoTargetBinding(object target, PropertyInfo targetPropertyInfo) : base(target)
		{
			TargetPropertyInfo = targetPropertyInfo;
			changed = target.GetType().GetEvent(targetPropertyInfo.Name + "Changed");
		}

		protected PropertyInfo TargetPropertyInfo { get; }

		public override Type TargetType => TargetPropertyInfo.PropertyType;

		public override MvxBindingMode DefaultMode => changed != null ? MvxBindingMode.TwoWay : MvxBindingMode.OneWay;

		public override void SubscribeToEvents()
		{
			if (changed == null || handler != null || Target == null)
				return;
			handler = MvxEventTargetBinding.MakeHandler(changed, () => FireValueChanged(TargetPropertyInfo.GetValue(Target)));
			changed.AddEventHandler(Target, handler);
		}

		protected override void SetValueImpl(object target, object value)
		{
			if (TargetPropertyInfo.CanWrite)
				TargetPropertyInfo.SetValue(target, value);
		}

		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing && handler != null && Target != null)
				changed.RemoveEventHandler(Target, handler);
			base.Dispose(isDisposing);
		}
	}

	// An event of the target runs the bound command; where the target has Enabled, it follows CanExecute.
	public class MvxEventTargetBinding : MvxTargetBinding
	{
		private readonly EventInfo eventInfo;
		private readonly Delegate handler;
		private ICommand command;

		public MvxEventTargetBinding(object target, EventInfo eventInfo) : base(target)
		{
			this.eventInfo = eventInfo;
			handler = MakeHandler(eventInfo, Execute);
			eventInfo.AddEventHandler(target, handler);
		}

		public override Type TargetType => typeof(ICommand);

		public override void SetValue(object value)
		{
			if (command != null)
				command.CanExecuteChanged -= OnCanExecuteChanged;
			command = value as ICommand;
			if (command != null)
				command.CanExecuteChanged += OnCanExecuteChanged;
			OnCanExecuteChanged(null, EventArgs.Empty);
		}

		private void Execute()
		{
			if (command != null && command.CanExecute(null))
				command.Execute(null);
		}

		private void OnCanExecuteChanged(object sender, EventArgs e)
		{
			var enabled = Target?.GetType().GetProperty("Enabled");
			if (enabled != null && enabled.CanWrite && enabled.PropertyType == typeof(bool))
				enabled.SetValue(Target, command?.CanExecute(null) ?? false);
		}

		// A delegate of the event's handler type that calls the action, whatever the event's arguments.
		internal static Delegate MakeHandler(EventInfo eventInfo, Action action)
		{
			var invoke = eventInfo.EventHandlerType.GetMethod("Invoke");
			var parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
			var body = Expression.Invoke(Expression.Constant(action));
			return Expression.Lambda(eventInfo.EventHandlerType, body, parameters).Compile();
		}

		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing)
			{
				if (Target != null)
					eventInfo.RemoveEventHandler(Target, handler);
				if (command != null)
					command.CanExecuteChanged -= OnCanExecuteChanged;
			}
			base.Dispose(isDisposing);
		}
	}
}

namespace MvvmCross.Binding.Bindings.Target.Construction
{
	public interface IMvxTargetBindingFactory
	{
		bool TryCreateBinding(object target, string targetName, out IMvxTargetBinding binding);
	}

	public interface IMvxTargetBindingFactoryRegistry : IMvxTargetBindingFactory
	{
		void RegisterCustomBindingFactory<TTarget>(string targetName, Func<TTarget, IMvxTargetBinding> creator) where TTarget : class;
	}

	// Named factories per target type (the most derived type that matches wins); else the target's event (for a
	// command) or property of that name.
	public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
	{
		private readonly List<(Type Type, string Name, Func<object, IMvxTargetBinding> Create)> factories = new List<(Type, string, Func<object, IMvxTargetBinding>)>();

		public void RegisterCustomBindingFactory<TTarget>(string targetName, Func<TTarget, IMvxTargetBinding> creator) where TTarget : class
		{
			factories.RemoveAll(f => f.Type == typeof(TTarget) && f.Name == targetName);
			factories.Add((typeof(TTarget), targetName, target => creator((TTarget)target)));
		}

		public bool TryCreateBinding(object target, string targetName, out IMvxTargetBinding binding)
		{
			binding = null;
			if (target == null || string.IsNullOrEmpty(targetName))
				return false;
			var factory = factories.Where(f => f.Name == targetName && f.Type.IsInstanceOfType(target))
				.OrderBy(f => Depth(target.GetType(), f.Type)).Select(f => f.Create).FirstOrDefault();
			binding = factory?.Invoke(target);
			if (binding == null)
			{
				var eventInfo = target.GetType().GetEvent(targetName);
				var property = target.GetType().GetProperty(targetName, BindingFlags.Public | BindingFlags.Instance);
				if (eventInfo != null && (property == null || typeof(ICommand).IsAssignableFrom(property.PropertyType) == false))
					binding = new MvxEventTargetBinding(target, eventInfo);
				else if (property != null)
					binding = new MvxPropertyInfoTargetBinding(target, property);
			}
			return binding != null;
		}

		private static int Depth(Type type, Type baseType)
		{
			var depth = 0;
			for (var current = type; current != null && current != baseType; current = current.BaseType)
				depth++;
			return baseType.IsInterface ? int.MaxValue : depth;
		}
	}
}

namespace MvvmCross.Binding.Binders
{
	public interface IMvxBindingNameLookup
	{
		string DefaultFor(Type type);
	}

	public interface IMvxBindingNameRegistry
	{
		void AddOrOverwrite(Type type, string name);
	}

	// The target a binding takes when it names none: the one registered for the nearest base type.
	public class MvxBindingNameRegistry : IMvxBindingNameLookup, IMvxBindingNameRegistry
	{
		private readonly Dictionary<Type, string> names = new Dictionary<Type, string>();

		public void AddOrOverwrite(Type type, string name) => names[type] = name;

		public string DefaultFor(Type type)
		{
			for (var current = type; current != null; current = current.BaseType)
				if (names.TryGetValue(current, out var name))
					return name;
			return null;
		}
	}

	// Reads "Target Source, Converter=Name, ConverterParameter=Value, FallbackValue=Value, Mode=TwoWay; Next ..."
	public static class MvxBindingDescriptionParser
	{
		public static IEnumerable<MvxBindingDescription> Parse(string text, IMvxValueConverterLookup converters)
		{
			foreach (var statement in Split(text ?? string.Empty, ';').Select(s => s.Trim()).Where(s => s.Length > 0))
			{
				var parts = Split(statement, ',').Select(p => p.Trim()).ToList();
				var head = parts[0];
				var space = head.IndexOf(' ');
				var description = new MvxBindingDescription
				{
					TargetName = space < 0 ? head : head.Substring(0, space),
					SourcePath = space < 0 ? string.Empty : head.Substring(space + 1).Trim(),
				};
				foreach (var option in parts.Skip(1))
				{
					var equals = option.IndexOf('=');
					if (equals < 0)
						throw new FormatException($"Binding option '{option}' in '{statement}' has no value");
					var key = option.Substring(0, equals).Trim();
					var value = Unquote(option.Substring(equals + 1).Trim());
					switch (key)
					{
						case "Converter":
							description.Converter = converters?.Find(value) ?? throw new KeyNotFoundException($"No value converter named {value} for binding '{statement}'");
							break;
						case "ConverterParameter":
							description.ConverterParameter = value;
							break;
						case "FallbackValue":
							description.FallbackValue = value;
							break;
						case "Mode":
							description.Mode = (MvxBindingMode)Enum.Parse(typeof(MvxBindingMode), value, true);
							break;
						default:
							throw new FormatException($"Unknown binding option '{key}' in '{statement}'");
					}
				}
				yield return description;
			}
		}

		private static string Unquote(string value) =>
			value.Length >= 2 && (value[0] == '\'' || value[0] == '"') && value[value.Length - 1] == value[0] ? value.Substring(1, value.Length - 2) : value;

		// Splits on the separator outside quotes and brackets.
		private static IEnumerable<string> Split(string text, char separator)
		{
			var depth = 0;
			char? quote = null;
			var start = 0;
			for (var i = 0; i < text.Length; i++)
			{
				var c = text[i];
				if (quote != null)
				{
					if (c == quote)
						quote = null;
				}
				else if (c == '\'' || c == '"')
					quote = c;
				else if (c == '[' || c == '(')
					depth++;
				else if (c == ']' || c == ')')
					depth--;
				else if (c == separator && depth == 0)
				{
					yield return text.Substring(start, i - start);
					start = i + 1;
				}
			}
			yield return text.Substring(start);
		}
	}
}

namespace MvvmCross.Binding.Bindings.SourceSteps
{
	// A source path ("A.B[0].C", "." or empty for the data context itself) followed through INotifyPropertyChanged:
	// any change along it raises Changed.
	public sealed class MvxSourcePath : IDisposable
	{
		private static readonly Regex Step = new Regex(@"([^.\[\]]+)|\[([^\]]*)\]");
		private readonly List<(string Name, string Index)> steps;
		private readonly List<(INotifyPropertyChanged Source, PropertyChangedEventHandler Handler)> subscriptions = new List<(INotifyPropertyChanged, PropertyChangedEventHandler)>();
		private object root;

		public MvxSourcePath(string path)
		{
			steps = Step.Matches(path == "." ? string.Empty : path ?? string.Empty).Cast<Match>()
				.Select(m => m.Groups[1].Success ? (m.Groups[1].Value.Trim(), (string)null) : ((string)null, m.Groups[2].Value.Trim())).ToList();
		}

		public event EventHandler Changed;

		public object Root
		{
			get => root;
			set
			{
				root = value;
				Resubscribe();
			}
		}

		// The value at the end of the path, or false when some step along it is missing.
		public bool TryGetValue(out object value)
		{
			value = root;
			foreach (var step in steps)
			{
				if (value == null || !TryStep(value, step, out value))
					return false;
			}
			return true;
		}

		public bool TrySetValue(object value)
		{
			if (steps.Count == 0)
				return false;
			var parent = root;
			foreach (var step in steps.Take(steps.Count - 1))
				if (parent == null || !TryStep(parent, step, out parent))
					return false;
			if (parent == null)
				return false;
			var last = steps.Last();
			if (last.Name != null)
			{
				var property = parent.GetType().GetProperty(last.Name, BindingFlags.Public | BindingFlags.Instance);
				if (property == null || !property.CanWrite)
					return false;
				property.SetValue(parent, MvvmCross.Binding.Bindings.Target.MvxSafeValue.Make(value, property.PropertyType));
				return true;
			}
			var indexer = Indexer(parent, last.Index, out var key);
			if (indexer == null || !indexer.CanWrite)
				return false;
			indexer.SetValue(parent, MvvmCross.Binding.Bindings.Target.MvxSafeValue.Make(value, indexer.PropertyType), new[] { key });
			return true;
		}

		private static bool TryStep(object source, (string Name, string Index) step, out object value)
		{
			value = null;
			if (step.Name != null)
			{
				var property = source.GetType().GetProperty(step.Name, BindingFlags.Public | BindingFlags.Instance)
					?? source.GetType().GetInterfaces().Select(i => i.GetProperty(step.Name)).FirstOrDefault(p => p != null);
				if (property == null || property.GetIndexParameters().Length > 0)
					return false;
				// A getter that throws leaves the value unset, as MvvmCross's property source binding does.
				try
				{
					value = property.GetValue(source);
				}
				catch (TargetInvocationException)
				{
					return false;
				}
				return true;
			}
			if (source is IList list && int.TryParse(step.Index, out var position))
			{
				if (position < 0 || position >= list.Count)
					return false;
				value = list[position];
				return true;
			}
			var indexer = Indexer(source, step.Index, out var key);
			if (indexer == null)
				return false;
			try
			{
				value = indexer.GetValue(source, new[] { key });
				return true;
			}
			catch (TargetInvocationException e) when (e.InnerException is KeyNotFoundException || e.InnerException is ArgumentOutOfRangeException)
			{
				return false;
			}
		}

		private static PropertyInfo Indexer(object source, string index, out object key)
		{
			key = null;
			foreach (var property in source.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 1))
			{
				var keyType = property.GetIndexParameters()[0].ParameterType;
				if (keyType == typeof(string))
				{
					key = index.Trim('\'', '"');
					return property;
				}
				if (keyType == typeof(int) && int.TryParse(index, out var number))
				{
					key = number;
					return property;
				}
			}
			return null;
		}

		private void Resubscribe()
		{
			Unsubscribe();
			var current = root;
			for (var i = 0; i < steps.Count && current != null; i++)
			{
				if (current is INotifyPropertyChanged notifying)
				{
					var name = steps[i].Name;
					PropertyChangedEventHandler handler = (sender, e) =>
					{
						if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name || (name == null && (e.PropertyName == "Item[]" || e.PropertyName == "Count")))
						{
							Resubscribe();
							Changed?.Invoke(this, EventArgs.Empty);
						}
					};
					notifying.PropertyChanged += handler;
					subscriptions.Add((notifying, handler));
				}
				if (!TryStep(current, steps[i], out current))
					break;
			}
		}

		private void Unsubscribe()
		{
			foreach (var (source, handler) in subscriptions)
				source.PropertyChanged -= handler;
			subscriptions.Clear();
		}

		public void Dispose()
		{
			Unsubscribe();
			Changed = null;
		}
	}
}

namespace MvvmCross.Binding.Bindings
{
	// A binding of one target to one source path: source changes reach the target on the UI thread; in two-way mode
	// the target's changes go back to the source.
	public class MvxFullBinding : MvxBinding, IMvxUpdateableBinding
	{
		private readonly MvxBindingDescription description;
		private readonly IMvxTargetBinding target;
		private readonly SourceSteps.MvxSourcePath source;
		private readonly MvxBindingMode mode;
		private object dataContext;

		public MvxFullBinding(MvxBindingDescription description, IMvxTargetBinding target)
		{
			this.description = description;
			this.target = target;
			mode = description.Mode == MvxBindingMode.Default ? target.DefaultMode : description.Mode;
			source = new SourceSteps.MvxSourcePath(description.SourcePath);
			if (mode == MvxBindingMode.OneWay || mode == MvxBindingMode.TwoWay)
				source.Changed += (sender, e) => UpdateTarget();
			if (mode == MvxBindingMode.TwoWay || mode == MvxBindingMode.OneWayToSource)
			{
				target.ValueChanged += OnTargetChanged;
				target.SubscribeToEvents();
			}
		}

		public object DataContext
		{
			get => dataContext;
			set
			{
				dataContext = value;
				source.Root = value;
				if (mode != MvxBindingMode.OneWayToSource)
					UpdateTarget();
			}
		}

		private void UpdateTarget()
		{
			object value;
			if (source.TryGetValue(out var raw))
				value = description.Converter == null ? raw : description.Converter.Convert(raw, target.TargetType, description.ConverterParameter, CultureInfo.CurrentUICulture);
			else
				value = description.FallbackValue ?? MvxBindingConstant.UnsetValue;
			if (value == MvxBindingConstant.UnsetValue || value == MvxBindingConstant.DoNothing)
				return;
			Dispatch(() => target.SetValue(value));
		}

		private static void Dispatch(Action action)
		{
			if (Mvx.IoCProvider != null && Mvx.IoCProvider.TryResolve(out IMvxMainThreadAsyncDispatcher dispatcher))
				dispatcher.ExecuteOnMainThreadAsync(action, false);
			else
				action();
		}

		private void OnTargetChanged(object sender, MvxTargetChangedEventArgs e)
		{
			var value = description.Converter == null ? e.Value : description.Converter.ConvertBack(e.Value, null, description.ConverterParameter, CultureInfo.CurrentUICulture);
			if (value != MvxBindingConstant.UnsetValue && value != MvxBindingConstant.DoNothing)
				source.TrySetValue(value);
		}

		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing)
			{
				target.ValueChanged -= OnTargetChanged;
				source.Dispose();
				target.Dispose();
			}
			base.Dispose(isDisposing);
		}
	}
}

namespace MvvmCross.Binding.BindingContext
{
	public interface IMvxBindingContext : IMvxDataConsumer
	{
		event EventHandler DataContextChanged;
		void RegisterBinding(object target, IMvxUpdateableBinding binding);
		void DelayBind(Action action);
		void ClearAllBindings();
	}

	public interface IMvxBindingContextOwner
	{
		IMvxBindingContext BindingContext { get; set; }
	}

	public class MvxBindingContext : IMvxBindingContext, IDisposable
	{
		private readonly List<(object Target, IMvxUpdateableBinding Binding)> bindings = new List<(object, IMvxUpdateableBinding)>();
		private readonly List<Action> delayed = new List<Action>();
		private object dataContext;

		public MvxBindingContext()
		{
		}

		public MvxBindingContext(object dataContext)
		{
			this.dataContext = dataContext;
		}

		public event EventHandler DataContextChanged;

		public object DataContext
		{
			get => dataContext;
			set
			{
				if (ReferenceEquals(dataContext, value))
					return;
				dataContext = value;
				if (value != null)
				{
					var actions = delayed.ToList();
					delayed.Clear();
					actions.ForEach(a => a());
				}
				foreach (var (_, binding) in bindings.ToList())
					binding.DataContext = value;
				DataContextChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public void RegisterBinding(object target, IMvxUpdateableBinding binding)
		{
			bindings.Add((target, binding));
			binding.DataContext = dataContext;
		}

		// Runs now if there is a data context, else as soon as one is set.
		public void DelayBind(Action action)
		{
			if (dataContext != null)
				action();
			else
				delayed.Add(action);
		}

		public virtual void ClearAllBindings()
		{
			foreach (var (target, binding) in bindings.ToList())
			{
				binding.Dispose();
				foreach (var property in target?.GetType().GetProperties().Where(p => p.CanWrite && p.GetCustomAttribute<MvxSetToNullAfterBindingAttribute>() != null) ?? Enumerable.Empty<PropertyInfo>())
					property.SetValue(target, null);
			}
			bindings.Clear();
			delayed.Clear();
		}

		public void Dispose() => ClearAllBindings();
	}

	public class MvxTaskBasedBindingContext : MvxBindingContext
	{
	}

	public abstract class MvxBaseFluentBindingDescription<TTarget> where TTarget : class
	{
		protected MvxBaseFluentBindingDescription(IMvxBindingContextOwner owner, TTarget target)
		{
			Owner = owner;
			Target = target;
		}

		protected IMvxBindingContextOwner Owner { get; }
		protected TTarget Target { get; }
		protected string TargetName { get; set; }
		protected string SourcePath { get; set; } = string.Empty;
		protected MvxBindingDescription Description { get; } = new MvxBindingDescription();

		protected static string PathOf(LambdaExpression expression)
		{
			var names = new List<string>();
			var body = expression.Body is UnaryExpression unary ? unary.Operand : expression.Body;
			while (body is MemberExpression member)
			{
				names.Insert(0, member.Member.Name);
				body = member.Expression;
			}
			return string.Join(".", names);
		}

		protected void SetConverter(string converterName, object parameter)
		{
			Description.Converter = Mvx.IoCProvider.Resolve<IMvxValueConverterLookup>().Find(converterName)
				?? throw new KeyNotFoundException($"No value converter named {converterName}");
			Description.ConverterParameter = parameter;
		}

		public void Apply()
		{
			var targetName = TargetName ?? Mvx.IoCProvider.Resolve<IMvxBindingNameLookup>().DefaultFor(Target.GetType());
			Description.TargetName = targetName;
			Description.SourcePath = SourcePath;
			if (!Mvx.IoCProvider.Resolve<IMvxTargetBindingFactory>().TryCreateBinding(Target, targetName, out var targetBinding))
				throw new MvvmCross.Exceptions.MvxException($"No target binding '{targetName}' on {Target.GetType().Name}");
			Owner.BindingContext.RegisterBinding(Target, new MvxFullBinding(Description, targetBinding));
		}
	}

	public class MvxFluentBindingDescription<TTarget, TSource> : MvxBaseFluentBindingDescription<TTarget> where TTarget : class
	{
		public MvxFluentBindingDescription(IMvxBindingContextOwner owner, TTarget target) : base(owner, target)
		{
		}

		public MvxFluentBindingDescription<TTarget, TSource> For(string targetPropertyName)
		{
			TargetName = targetPropertyName;
			return this;
		}

		public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetPropertyPath) => For(PathOf(targetPropertyPath));

		public MvxFluentBindingDescription<TTarget, TSource> To(string sourcePropertyPath)
		{
			SourcePath = sourcePropertyPath;
			return this;
		}

		public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty) => To(PathOf(sourceProperty));

		public MvxFluentBindingDescription<TTarget, TSource> WithConversion(string converterName, object converterParameter = null)
		{
			SetConverter(converterName, converterParameter);
			return this;
		}

		public MvxFluentBindingDescription<TTarget, TSource> WithConversion(IMvxValueConverter converter, object converterParameter = null)
		{
			Description.Converter = converter;
			Description.ConverterParameter = converterParameter;
			return this;
		}

		public MvxFluentBindingDescription<TTarget, TSource> WithFallback(object fallback)
		{
			Description.FallbackValue = fallback;
			return this;
		}

		public MvxFluentBindingDescription<TTarget, TSource> Mode(MvxBindingMode mode)
		{
			Description.Mode = mode;
			return this;
		}

		public MvxFluentBindingDescription<TTarget, TSource> OneWay() => Mode(MvxBindingMode.OneWay);
		public MvxFluentBindingDescription<TTarget, TSource> TwoWay() => Mode(MvxBindingMode.TwoWay);
		public MvxFluentBindingDescription<TTarget, TSource> OneTime() => Mode(MvxBindingMode.OneTime);
		public MvxFluentBindingDescription<TTarget, TSource> OneWayToSource() => Mode(MvxBindingMode.OneWayToSource);
	}

	public class MvxFluentBindingDescription<TTarget> : MvxBaseFluentBindingDescription<TTarget> where TTarget : class
	{
		public MvxFluentBindingDescription(IMvxBindingContextOwner owner, TTarget target) : base(owner, target)
		{
		}

		public MvxFluentBindingDescription<TTarget> For(string targetPropertyName)
		{
			TargetName = targetPropertyName;
			return this;
		}

		public MvxFluentBindingDescription<TTarget> For(Expression<Func<TTarget, object>> targetPropertyPath) => For(PathOf(targetPropertyPath));

		public MvxFluentBindingDescription<TTarget> To(string sourcePropertyPath)
		{
			SourcePath = sourcePropertyPath;
			return this;
		}

		public MvxFluentBindingDescription<TTarget> To<TSource>(Expression<Func<TSource, object>> sourceProperty) => To(PathOf(sourceProperty));

		public MvxFluentBindingDescription<TTarget> WithConversion(string converterName, object converterParameter = null)
		{
			SetConverter(converterName, converterParameter);
			return this;
		}

		public MvxFluentBindingDescription<TTarget> WithConversion(IMvxValueConverter converter, object converterParameter = null)
		{
			Description.Converter = converter;
			Description.ConverterParameter = converterParameter;
			return this;
		}

		public MvxFluentBindingDescription<TTarget> Mode(MvxBindingMode mode)
		{
			Description.Mode = mode;
			return this;
		}

		public MvxFluentBindingDescription<TTarget> OneWay() => Mode(MvxBindingMode.OneWay);
		public MvxFluentBindingDescription<TTarget> TwoWay() => Mode(MvxBindingMode.TwoWay);
	}

	public class MvxFluentBindingDescriptionSet<TOwningTarget, TSource> where TOwningTarget : class, IMvxBindingContextOwner
	{
		private readonly TOwningTarget owner;
		private readonly List<Action> descriptions = new List<Action>();

		public MvxFluentBindingDescriptionSet(TOwningTarget bindingContextOwner)
		{
			owner = bindingContextOwner;
		}

		public MvxFluentBindingDescription<TOwningTarget, TSource> Bind() => Bind(owner);

		public MvxFluentBindingDescription<TChildTarget, TSource> Bind<TChildTarget>(TChildTarget childTarget) where TChildTarget : class
		{
			var description = new MvxFluentBindingDescription<TChildTarget, TSource>(owner, childTarget);
			descriptions.Add(description.Apply);
			return description;
		}

		public void Apply()
		{
			foreach (var apply in descriptions)
				apply();
			descriptions.Clear();
		}
	}

	public static class MvxBindingContextOwnerExtensions
	{
		public static MvxFluentBindingDescriptionSet<TOwningTarget, TSource> CreateBindingSet<TOwningTarget, TSource>(this TOwningTarget owner)
			where TOwningTarget : class, IMvxBindingContextOwner => new MvxFluentBindingDescriptionSet<TOwningTarget, TSource>(owner);

		public static MvxFluentBindingDescription<TTarget> CreateBinding<TTarget>(this IMvxBindingContextOwner owner, TTarget target) where TTarget : class =>
			new MvxFluentBindingDescription<TTarget>(owner, target);

		// Binds the target with a binding description's text ("Text Name; Click SaveCommand").
		public static void AddBindings(this IMvxBindingContextOwner owner, object target, string bindingText) => AddBindings(owner.BindingContext, target, bindingText);

		internal static void AddBindings(IMvxBindingContext context, object target, string bindingText)
		{
			var converters = Mvx.IoCProvider.Resolve<IMvxValueConverterLookup>();
			var factory = Mvx.IoCProvider.Resolve<IMvxTargetBindingFactory>();
			foreach (var description in MvxBindingDescriptionParser.Parse(bindingText, converters))
			{
				if (!factory.TryCreateBinding(target, description.TargetName, out var targetBinding))
					throw new MvvmCross.Exceptions.MvxException($"No target binding '{description.TargetName}' on {target.GetType().Name}");
				context.RegisterBinding(target, new MvxFullBinding(description, targetBinding));
			}
		}

		public static void AddBindings(this IMvxBindingContextOwner owner, IDictionary<object, string> bindingMap)
		{
			foreach (var pair in bindingMap)
				owner.AddBindings(pair.Key, pair.Value);
		}

		public static void ClearAllBindings(this IMvxBindingContextOwner owner) => owner.BindingContext?.ClearAllBindings();

		public static void DelayBind(this IMvxBindingContextOwner owner, Action action) => owner.BindingContext.DelayBind(action);
	}
}
