/*
 * Shows the offer document as HTML. The file is taken from Caldavex storage, using the offer id
 * held in the environment's endpoint settings.
 */
using Caldavex.Core;
using Caldavex.Core.Enums;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.SignUp.ViewModels.Interfaces;

namespace Caldavex.Module.SignUp.ViewModels
{
    public class SignUpOfferViewModel : BaseReadFileViewModel, ISignUpOfferViewModel
    {
        public override string Title => this[nameof(SignUpOfferViewModel) + ".Title"];

        public override FileFormat FileFormat => FileFormat.Html;

        public override string FilePath => FileFromCaldavexStorage(Settings.Environment.CaldavexEndpoint.OfferId);
    }
}
