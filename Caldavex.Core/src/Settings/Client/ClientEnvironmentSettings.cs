using System.Reflection;

namespace Caldavex.Core.Settings.Client
{
	/// <summary>
	/// Filename and Folder default to "config.yaml" and "Configs"; BuildConfiguration is fixed by
	/// the constructor and cannot be changed later.
	/// </summary>
	public class ClientEnvironmentSettings : IClientEnvironmentSettings
	{
		public ClientEnvironmentSettings(Assembly clientCoreAssembly, BuildEnvironmentType currentConfiguration)
		{
			BuildConfiguration = currentConfiguration;
			ClientCoreAssembly = clientCoreAssembly;
		}
		
		/// <summary>
		/// Обязательное имя файла конфигурации
		/// </summary>
		public string Filename { get; set; } = "config.yaml";

		/// <summary>
		/// Намиест файла конфигурации
		/// </summary>
		public string Folder { get; set; } = "Configs";

		/// <summary>
		/// Текущая конфигурация сборки
		/// </summary>
		public BuildEnvironmentType BuildConfiguration { get; }

		/// <summary>
		/// Core сборка клиента (которая загружает настройки)
		/// </summary>
		public Assembly ClientCoreAssembly { get; set; }
	}
}
