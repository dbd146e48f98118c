/*
 * A cell for an OAuth provider that starts checked. Its text is the social client name fetched
 * from the public API, falling back to the provider's enum name. Its image comes from the provider
 * type.
 */
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using MvvmCross;

namespace Caldavex.Module.Profile.ViewModels.Elements
{
	public class OAuthCellElement : CellElement
	{
		private OAuthProviderType providerType;

		public OAuthCellElement()
		{
			IsChecked = true;
		}

		public OAuthCellElement(OAuthProviderType providerType) : this()
		{
			ProviderType = providerType;
		}

		public override string Text => GetSocialName(ProviderType) ?? ProviderType.ToName();

		public override Core.Models.ImageModel ImageModel => (Core.Models.ImageModel)ProviderType.ToImageSource();

		public OAuthProviderType ProviderType
		{
			get { return providerType; }
			set
			{
				// Raises change notifications for Text and ImageModel, so bindings read them again
				// and Text makes another API request.
				providerType = value;
				RaisePropertyChanged(() => Text);
				RaisePropertyChanged(() => ImageModel);
			}
		}

		private string GetSocialName(OAuthProviderType providerType)
		{
			if (Mvx.IoCProvider.TryResolve(out Core.Settings.Interfaces.IAppSettings appSettings))
			{
				// Blocks on the API call each time Text is read. The response's Data must not be
				// null.
				var data = Task.Run(() => appSettings.Client.Social_GetSocialClientsByProviderAsync(providerType)).Result.Data;
				return data.Name;
			}
			// Returns null so that Text falls back to ToName.
			return default;
		}
	}
}
