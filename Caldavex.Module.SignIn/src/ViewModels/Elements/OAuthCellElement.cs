/*
 * A selectable list cell for one OAuth sign-in provider. Its label and image are always derived
 * from ProviderType, so setting the provider is enough to fill the cell. Every instance starts
 * checked.
 */
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.SignIn.ViewModels.Elements
{
    public class OAuthCellElement : CellElement
    {
        private OAuthProviderType providerType;

        public OAuthCellElement()
        {
            // The provider constructor chains here, so cells built either way start checked.
            IsChecked = true;
        }

        public OAuthCellElement(OAuthProviderType providerType) : this()
        {
            ProviderType = providerType;
        }

        public override string Text => ProviderType.ToName();
        public override ImageModel ImageModel => ProviderType.ToImageSource();

        public OAuthProviderType ProviderType
        {
            get => providerType;
            // Text and ImageModel have no storage of their own and are computed from ProviderType,
            // so both must be re-announced or bound views keep the old label and icon.
            set
            {
                providerType = value;
                RaisePropertyChanged(() => Text);
                RaisePropertyChanged(() => ImageModel);
            }
        }
    }
}
