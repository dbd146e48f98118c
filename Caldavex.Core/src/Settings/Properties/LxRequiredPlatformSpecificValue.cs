/*
 * Checks that a required configuration value is present and logs an error naming the key when it
 * is null or a blank string.
 */
using System;
using Caldavex.Core.Settings.Client;
using Caldavex.PublicApi.SDK;
using Microsoft.Extensions.Logging;
using MvvmCross;

namespace Caldavex.Core.Settings.Properties
{
	public class RequiredValueException : Exception
	{
		public RequiredValueException()
		{
		}

		public RequiredValueException(string message)
			: base(message)
		{
		}
	}

	public class LxRequiredPlatformSpecificValue : LxPlatformSpecificValue
	{
		private ILogger _logger;
		/// <summary>
		/// The logger is created lazily through the MvvmCross container and named after the runtime
		/// subclass.
		/// </summary>
		protected ILogger Logger => _logger ??= Mvx.IoCProvider.Resolve<ILoggerFactory>().CreateLogger(GetType().Name);

		internal override void SetPlatformValue(string key, object value, PlatformType platformType,
			BuildEnvironmentType environmentType)
		{
			if (value is null || value is string sValue && string.IsNullOrWhiteSpace(sValue))
			{
				Logger.LogError($"Не указано значение для обязательного параметра в конфигурации! Проверьте параметр: {key}");
				return;
			}
		}
	}
}
