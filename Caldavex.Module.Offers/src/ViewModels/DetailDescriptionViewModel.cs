/*
 * Detail screen that shows an offer's title and its description, which is converted from markdown
 * to HTML when the view model is prepared with navigation parameters.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.Navigation.NavParams;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Offers.ViewModels
{
    [Preserve(AllMembers = true)]
    public class DetailDescriptionViewModel : BaseViewModel, IMvxViewModel<OfferDetailsNavParams>
    {
        private string _title;

        public override string Title => _title;
        public string Description { get; set; }

        private void ConvertToHtml(string description)
        {
            Description = (description ?? string.Empty).MarkdownToHtml().Trim();
            // Repeats until the text no longer ends with a closing paragraph tag, so trailing
            // paragraph wrappers are stripped from the end.
            while (Description.EndsWith("</p>"))
                Description = Description.DeletedLastHtmlTag("<p>", "</p>");

            RaisePropertyChanged(() => Description);
        }

        public void Prepare(OfferDetailsNavParams parameter)
        {
            // Falls back to the localized default title when the offer has none.
            _title = parameter.Offer.Title ?? this["OfferDetailsViewModel.Title"];
            ConvertToHtml(parameter.Offer?.Description);
        }
    }
}
