/*
 * A file-viewer screen whose title comes from a key lookup and which shows a large PDF. The file
 * comes from storage under the offer id in the environment settings.
 */
using Caldavex.Core.Enums;
using Caldavex.Core.ViewModels.Base;

namespace Caldavex.Module.Profile.ViewModels.Card
{
    public class ProfileStatusRulesViewModel : BaseReadFileViewModel
    {
        public override string Title => this[$"{nameof(ProfileStatusRulesViewModel)}.Title"];

        public override FileFormat FileFormat => FileFormat.NonMobileLargePdf;

        public override string FilePath => FileFromCaldavexStorage(Settings.Environment.CaldavexEndpoint.OfferId);
    }
}
