/*
 * A list cell bound to a ResetPasswordIdentifierInfoModel that shows the model's Text as its main
 * text and its Identifier as detail text. Both fall back to empty strings when no entity is set.
 */
using Caldavex.Core.ViewModels.Elements;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.ResetPassword.ViewModels.Elements
{
    public class ConfirmAccountCellElement : CellElement<ResetPasswordIdentifierInfoModel>
    {
        public override string Text => (Entity != null) ? Entity.Text : string.Empty;

        public override string DetailText => (Entity != null) ? Entity.Identifier : string.Empty;

        public override ResetPasswordIdentifierInfoModel Entity
        {
            get => base.Entity;
            // Text and DetailText are computed from Entity and have no setters, so change notices
            // for them are raised here; without them, bound views would keep the old values.
            set
            {
                base.Entity = value;
                RaisePropertyChanged(() => Text);
                RaisePropertyChanged(() => DetailText);
            }
        }
    }
}
