/*
 * Shows the offer as an HTML file from Caldavex storage, found by the offer id in the environment
 * settings, under the sign-up offer title.
 */
using Caldavex.Core.Enums;
using Caldavex.Core.ViewModels.Base;

namespace Caldavex.Module.AboutApp.ViewModels
{
    public class AboutAppOfferViewModel : BaseReadFileViewModel
    {
        public override string Title => this["SignUpOfferViewModel.Title"];

        public override FileFormat FileFormat => FileFormat.Html;

        public override string FilePath
            => FileFromCaldavexStorage(Settings.Environment.CaldavexEndpoint.OfferId);
    }
}
