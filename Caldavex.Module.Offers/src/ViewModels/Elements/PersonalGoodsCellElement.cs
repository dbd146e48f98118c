/*
 * Presents a personal offer as a card. Title, description, banner image, date range and short
 * description are copied from the model once at construction, so later changes to the model are
 * not reflected. Only AddToShoppingVisible raises change notifications.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.Models;
using Caldavex.Module.Offers.ViewModels.Goods.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Offers.ViewModels.Elements
{
    public class PersonalGoodsCellElement : MvxNotifyPropertyChanged, IPersonalGoodsCellElement
    {
        public PersonalOfferModel PersonalOfferModel { get; private set; } 
        public ImageModel ImageModel { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string DateRangeString { get; set; }
        public string ShortDescription { get; set; }

        private bool _addToShoppingVisible;
        public bool AddToShoppingVisible { get => _addToShoppingVisible; set => SetProperty(ref _addToShoppingVisible, value); }

        /// <summary>
        /// The card description is shown only when a short description exists.
        /// </summary>
        public bool ShowDiscriptionForCard => !string.IsNullOrEmpty(ShortDescription);
        public PersonalGoodsCellElement(PersonalOfferModel personalOffer)
        {
            PersonalOfferModel = personalOffer;
            Title = personalOffer.Title;
            Description = personalOffer.Description;
            ImageModel = GetBannerImage(personalOffer.Images);
            // Begin and end are formatted together into one range string at construction.
            DateRangeString = StringsHelper.ComposeDateRangeString(personalOffer.Begin, personalOffer.End);
            ShortDescription = personalOffer.ShortDescription;
        }

        private ImageModel GetBannerImage(List<ImageViewModel> images)
        {
            // Any exception during the banner lookup gives a null image, which HasImage reports as
            // false.
            try
            {
                return images.GetImageByDescription("banner");
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool HasImage => ImageModel?.FileId != null;
    }
}
