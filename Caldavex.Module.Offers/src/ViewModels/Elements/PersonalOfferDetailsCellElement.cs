/*
 * Extends the offer detail cell with data for a personal offer. At construction it formats the
 * discount label and value and joins the offer's codes into newline-separated strings. The
 * discount label depends on the discount kind, and the value text depends on the runtime type of
 * the discount view model. An expand/collapse toggle, a configuration flag for hiding codes and a
 * date range from the detail's local dates are exposed for the view. The navigation service is
 * resolved lazily, and the configurator is resolved from the IoC container on every read.
 */
using System;
using System.Collections.Generic;
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.Models;
using Caldavex.Module.Offers.Configs;
using Caldavex.Module.Offers.Enums;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Offers.ViewModels.Elements
{
    public class PersonalOfferDetailsCellElement : OfferDetailsCellElement
    {
        private readonly PersonalOfferGoodsDetailItemViewModel _personalOfferDetail;
        private readonly Lazy<IMvxNavigationService> navigationServiceLazy;
        private OffersConfigurator _offersConfigurator => Mvx.IoCProvider.Resolve<OffersConfigurator>();

        protected IMvxNavigationService NavigationService => navigationServiceLazy.Value;

        public PersonalOfferDetailsCellElement(PersonalOfferGoodsDetailItemViewModel personalOfferDetail)
            : base(personalOfferDetail)
        {
            // Must be assigned before SetDiscount and SetCodes, which both read it.
            _personalOfferDetail = personalOfferDetail;
            navigationServiceLazy = new Lazy<IMvxNavigationService>(() => Mvx.IoCProvider.Resolve<IMvxNavigationService>());
            // Replaces the image the base constructor built from the same picture, through the
            // notifying setter.
            ImageModel = new ImageModel(personalOfferDetail.Picture);

            // Default value text. SetDiscount overwrites it for most known discount types and
            // leaves it for price discounts or unrecognised types.
            DiscountString = personalOfferDetail.RawProductName;
            SetDiscount();
            SetCodes();
        }

        private void SetCodes()
        {
            var barcodes = new List<string>();
            var partnerCodes = new List<string>();

            foreach (var item in _personalOfferDetail.Codes)
            {
                // Each code's Value becomes one line. For example, codes "111" and "222" give
                // Barcodes "111\n222".
                barcodes.Add(item.Value);
            }

            Barcodes = String.Join("\n", barcodes);
            PartnerCodes = String.Join("\n", partnerCodes);
        }

        public string DiscountString { get; set; }

        public string DiscountTypeString { get; set; }

        public string PartnerCodes { get; set; }

        public string Barcodes { get; set; }

        /// <summary>
        /// For example, Barcodes "111" and PartnerCodes "P1" give "111\nP1"; empty barcodes give
        /// just PartnerCodes.
        /// </summary>
        public string AllCodes => HasBarcodes
            ? HasPartnerCodes
                ? (Barcodes + "\n" + PartnerCodes)
                : Barcodes
            : PartnerCodes;

        public bool IsUnrolled { get; private set; } = false;

        public bool HasDate => !string.IsNullOrEmpty(DateRangeString);

        public bool HasPartnerCodes => !string.IsNullOrEmpty(PartnerCodes);

        public bool HasBarcodes => !string.IsNullOrEmpty(Barcodes);

        public string Annotation => _personalOfferDetail.Annotation;

        public bool HasAnnotation => !string.IsNullOrEmpty(_personalOfferDetail.Annotation);

        /// <summary>
        /// Empty when neither local date is set, which makes HasDate false.
        /// </summary>
        public string DateRangeString => ((_personalOfferDetail.DetailBeginLocalDate.HasValue || _personalOfferDetail.DetailEndLocalDate.HasValue)) ? StringsHelper.ComposeDateRangeString(_personalOfferDetail.DetailBeginLocalDate, _personalOfferDetail.DetailEndLocalDate) : string.Empty;

        public bool HasMerchants => false;

        /// <summary>
        /// A new command is built on every read. The notification is raised by hand because
        /// IsUnrolled is a plain auto-property.
        /// </summary>
        public IMvxCommand ChangeVisibilityCommand => new MvxCommand(() =>
        {
            IsUnrolled = !IsUnrolled;
            RaisePropertyChanged(() => IsUnrolled);
        });

        /// <summary>
        /// Code visibility is driven by the configuration's HideBrands flag; a missing
        /// configuration keeps codes shown.
        /// </summary>
        public bool HideCodes => _offersConfigurator?.Configuration?.HideBrands == true;

        private void SetDiscount()
        {
            var discountViewModel = _personalOfferDetail.Discount;

            // Sits outside the try below, so an unknown discount kind propagates out of the
            // constructor.
            switch (discountViewModel.DiscountType)
            {
                case PartnerDiscountType.Discount: //Скидка
                    DiscountTypeString = this["PersonalOfferDetailsViewModel.CellElements.Discount.Title"];
                    break;

                case PartnerDiscountType.Cashback: //Кэшбэк
                    DiscountTypeString = this["PersonalOfferDetailsViewModel.CellElements.Cashback.Title"];
                    break;

                default:
                    throw new ArgumentOutOfRangeException("Unknown discount type");
            }

            // "0.##" drops trailing zeros: 12.50 gives "12.5", 10 gives "10", and a null value
            // gives "0".
            var roundedValue = discountViewModel.Value.GetValueOrDefault().ToString("0.##");
            var type = ((object)_personalOfferDetail.Discount).GetType();

            try
            {
                // The runtime type name of the discount is parsed as a DiscountType member,
                // ignoring case. An unmatched name leaves DiscountString as the raw product name.
                if (!Enum.TryParse(type.Name, true, out DiscountType discountType))
                    return;

                switch (discountType)
                {
                    case DiscountType.PersonalOfferAmountDiscountViewModel:
                        // Localization keys embed the discount kind, such as Discount or Cashback,
                        // so each kind has its own wording.
                        DiscountString = Core.Localize.GetText($"PersonalOfferDetailsViewModel.CellElements.{discountViewModel.DiscountType}.Amount", roundedValue);
                        break;
                    case DiscountType.PersonalOfferAmountPerMeasureDiscountViewModel:
                        // MeasureAmount exists only on the per-measure subtype, so it is read by
                        // reflection from the runtime type.
                        var measureAmount = (decimal)(type.GetProperty(nameof(PersonalOfferAmountPerMeasureDiscountViewModel.MeasureAmount)).GetValue(_personalOfferDetail.Discount));
                        DiscountString = Core.Localize.GetText($"PersonalOfferDetailsViewModel.CellElements.{discountViewModel.DiscountType}.AmountPerMeasure", roundedValue, measureAmount.ToString("0.##"));
                        break;
                    case DiscountType.PersonalOfferAmountPerUnitDiscountViewModel:
                        DiscountString = Core.Localize.GetText($"PersonalOfferDetailsViewModel.CellElements.{discountViewModel.DiscountType}.AmountPerUnit", roundedValue);
                        break;
                    case DiscountType.PersonalOfferPercentDiscountViewModel:
                        // The value is a fraction: 0.15 becomes "15" followed by the localized
                        // percent suffix.
                        DiscountString = (discountViewModel.Value.GetValueOrDefault() * 100).ToString("0.##") + Core.Localize.GetText($"PersonalOfferDetailsViewModel.CellElements.{discountViewModel.DiscountType}.Percent");
                        break;
                    case DiscountType.PersonalOfferPriceDiscountViewModel:
                        // A price discount clears the label and keeps the raw product name as its
                        // text.
                        DiscountTypeString = "";
                        break;
                    case DiscountType.PersonalOfferPricePerUnitDiscountViewModel:
                        DiscountTypeString = "";
                        DiscountString = Core.Localize.GetText($"PersonalOfferDetailsViewModel.CellElements.{discountViewModel.DiscountType}.PricePerUnit", roundedValue);
                        break;
                }
            }
            catch (Exception e)
            {
                // Failures while building the text are reported and swallowed, so the cell keeps
                // the strings set so far.
                Core.App.SendException(e);
            }
        }
    }
}
