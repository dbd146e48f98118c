using System;
using System.Collections.Generic;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross;
using Xamarin.Essentials.Interfaces;
using NetworkAccess = Xamarin.Essentials.NetworkAccess;

namespace Caldavex.Core.ViewModels.Base
{
	/// <summary>
	/// ViewModel для страниц HTML.
	/// Все ресурсы по <see cref="AppUrl"/> добавляются в Cache (доменное имя задавать В ВЕРХНЕМ РЕГИСТРЕ).
	/// </summary>
	public abstract class BaseWebViewModel : BaseViewModel, IBaseWebViewModel
	{
		/// <summary>
		/// Resolved from the IoC container on every read, not cached.
		/// </summary>
		private static IConnectivity Connectivity => Mvx.IoCProvider.Resolve<IConnectivity>();

		/// <summary>
		/// Базовый url до сервера.
		/// Все ресурсы по HTTP/HTTPS протоколу до этого хоста добавляются в Cache (доменное имя задавать В ВЕРХНЕМ РЕГИСТРЕ).
		/// Любое нарушение приведет к тому, что CachePolicy не сработает, а контроллер будет работать на сайтах периодически.
		/// </summary>
		public virtual string AppUrl => Settings.Environment.CaldavexEndpoint.AppUrl;

		protected virtual string Method => string.Empty;

		public virtual Uri ContentUri
		{
			get
			{
				var uriBuilder = new UriBuilder(AppUrl + Method);
				return uriBuilder.Uri;
			}
		}

		/// <summary>
		/// No setter and no initializer, so this is null unless a derived class overrides it.
		/// </summary>
		public virtual IDictionary<string, string> AdditionalHeaders { get; }
		/// <param name="uri">Url</param>
		/// <param name="loadRequestAction">
		/// Заполнять в случае если требуются доп. заголовки
		/// </param>
		public virtual bool ShouldOverrideUrlLoading(string uri,
			Action<string, IDictionary<string, string>> loadRequestAction) => false;

		/// <summary>
		/// Подключен ли клиент к сети (по wwan/wifi/last mile)
		/// </summary>
		public virtual bool IsConnected => Connectivity.NetworkAccess == NetworkAccess.Internet;
	}
}
