/*
 * Wraps typed configuration values that are filled through the internal SetPlatformValue. The
 * optional variant only converts the raw object. The required variant first runs the presence
 * check, then converts.
 */
using System;
using System.Globalization;
using Caldavex.Core.Settings.Client;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Settings.Properties
{
	public abstract class LxPlatformSpecificValue : ILxPlatformSpecificValue
	{
		internal abstract void SetPlatformValue(string key, object value, PlatformType platformType,
			BuildEnvironmentType environmentType);

		/// <summary>
		/// Null gives default. A value that is already a T is returned as is. Anything else goes
		/// through Convert.ChangeType with the invariant culture, aimed at the type inside a
		/// Nullable. For example, the string "42" for int? gives 42.
		/// </summary>
		protected static T ConvertObjectTo<T>(object value)
		{
			if (value is null)
			{
				return default(T);
			}

			if (value is T incomingT)
			{
				return incomingT;
			}

			try
			{
				Type type = typeof(T);
				Type underlyingType = Nullable.GetUnderlyingType(type) ?? type;

				return (T)Convert.ChangeType(value, underlyingType, CultureInfo.InvariantCulture);
			}
			catch (InvalidCastException)
			{
				// Only InvalidCastException is caught. A string such as "abc" for int raises
				// FormatException, which passes through.
				return default(T);
			}
		}
	}

	public class LxRequiredPlatformSpecificValue<T> : LxRequiredPlatformSpecificValue,
		ILxPlatformSpecificValue<T>
	{
		public T Value { get; internal set; }

		internal override void SetPlatformValue(string key, object value, PlatformType platformType,
			BuildEnvironmentType environmentType)
		{
			base.SetPlatformValue(key, value, platformType, environmentType);
			// Conversion still runs after the check has logged a missing value, so a null input
			// leaves Value at default.
			Value = ConvertObjectTo<T>(value);
		}
	}

	public class LxPlatformSpecificValue<T> : LxPlatformSpecificValue, ILxPlatformSpecificValue<T>
	{
		public T Value { get; internal set; }

		internal override void SetPlatformValue(string key, object value, PlatformType platformType,
			BuildEnvironmentType environmentType)
		{
			Value = ConvertObjectTo<T>(value);
		}
	}
}
