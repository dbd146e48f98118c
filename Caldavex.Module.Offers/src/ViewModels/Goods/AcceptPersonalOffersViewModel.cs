/*
 * Drives the screen for accepting a personal offer. Prepare stores the offer model. Initialize
 * fetches the goods detail items from the provider only when none came with the model, compares
 * the selected count with the offer's maximum, and turns the markdown description into HTML for
 * FirstText. NextCommand moves on to product choice with the inner offer, and only once detail
 * items exist. Prepare must run before Initialize or the command, because both read PersonalOffer
 * without a null check.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Messages;
using Caldavex.Core.Navigation.NavigationScheme;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Offers.ViewModels.Goods.Interfaces;
using Caldavex.Module.Offers.ViewModels.Goods.Models;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;

namespace Caldavex.Module.Offers.ViewModels.Goods
{
    /// The AcceptPersonalOffersViewModel class.
    public class AcceptPersonalOffersViewModel
        : BaseViewModel<CustomPersonalOfferModel>, IAcceptPersonalOffersViewModel
    {
        #region [Private]
        private readonly IPersonalGoodsProvider GoodsProvider;
        private bool _isAllProductsSelected;
        #endregion

        #region [Commands]
        /// <summary>
        /// A new command is built on each read of the property. While GoodsDetailItems is still
        /// null, it returns a completed task and does not navigate.
        /// </summary>
        public IMvxCommand NextCommand => new MvxAsyncCommand(() =>
        {
            if (PersonalOffer.GoodsDetailItems == null)
                return Task.FromResult("");

            return NavigationService.Navigate<ChooseProductsViewModel, PersonalOfferModel>(PersonalOffer.PersonalOffer);
        });
        #endregion

        #region [Prop]
        public override string Title => PersonalOffer.PersonalOffer.Title;

        public string SecondText => this["AcceptPersonalOffersViewModel.SecondText"];

        public string OfferConditions => this["AcceptPersonalOffersViewModel.Texts.Header"];

        public string FirstText { get; private set; }

        public CustomPersonalOfferModel PersonalOffer { get; private set; }

        public virtual bool IsAllProductsSelected
        {
            get => _isAllProductsSelected;
            private set => SetProperty(ref _isAllProductsSelected, value);
        }
        #endregion

        public AcceptPersonalOffersViewModel(IPersonalGoodsProvider goodsProvider)
        {
            GoodsProvider = goodsProvider;
        }

        /// <summary>
        /// FirstText has a private setter that raises no notification, so the change is raised
        /// here. A null description leaves FirstText null.
        /// </summary>
        private void ConvertToHtml(string description)
        {
            FirstText = description?.MarkdownToHtml();
            RaisePropertyChanged(() => FirstText);
        }

        public override void Prepare(CustomPersonalOfferModel parameter)
        {
            PersonalOffer = parameter;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            // Items passed in through Prepare are reused, so the provider is called only when the
            // model arrived without them.
            if (PersonalOffer.GoodsDetailItems == null)
            {
                var response = await GoodsProvider.GetGoodDetailItems(PersonalOffer.PersonalOffer.Id);
                PersonalOffer.GoodsDetailItems = response;
            }

            // Counts the items whose Selected value is true. With 3 selected and MaxGoodsCount 3,
            // IsAllProductsSelected becomes true; with 2 selected it becomes false.
            var selectedItems = PersonalOffer.GoodsDetailItems.Count(x => x.Selected.Value);
            IsAllProductsSelected = selectedItems >= PersonalOffer.PersonalOffer.Attribute.MaxGoodsCount;

            ConvertToHtml(PersonalOffer.PersonalOffer?.Description);
        }
    }
}
