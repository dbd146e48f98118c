using System;
using Caldavex.Core.Settings.Interfaces;

namespace Caldavex.Core.Settings
{
	public class LxEndpointSettings : ICaldavexEndpoint
	{
		private string fileStorageUrl;
		public static string GetDefaultFileStorageUrl(string baseUri)
		{
			baseUri = baseUri?.TrimEnd('/') + '/';
			if (Uri.TryCreate(new Uri(baseUri), "api/Files/", out var result))
			{
				return result.ToString();
			}
			throw new ArgumentException("Unable to combine specified url values");
		}

		/// <summary>
		/// Адрес, по которому доступен Caldavex.Head.AppService для взаимодействия с MVC-гейтами
		/// </summary>
		public string AppUrl { get; internal set; }

		/// <summary>
		/// Адрес авторизации (INTEGRATION-1)
		/// </summary>
		public string AuthorizationUrl { get; internal set; }

		/// <summary>
		/// Адрес, по которому доступен загрузчик/отдатчик файлов
		/// </summary>
		public string FileStorageUrl
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(fileStorageUrl))
				{
					return fileStorageUrl;
				}

				// Whitespace counts as unset. The derived default is stored, so later AppUrl
				// changes do not affect it.
				return fileStorageUrl = GetDefaultFileStorageUrl(AppUrl);
			}
			internal set => fileStorageUrl = value;
		}

		/// <summary>
		/// Идентификатор клиента
		/// </summary>
		public string ClientId { get; internal set; }

		/// <summary>
		/// Публичный ключ
		/// </summary>
		public string PublicKey { get; internal set; }

		/// <summary>
		/// ID оферты
		/// </summary>
		public string OfferId { get; internal set; }

		/// <summary>
		/// ID способа связи (Privacy)
		/// </summary>
		public string PrivacyId { get; internal set; }
	}
}
