/*
 * Builds a list cell for a personal offer from one of two model shapes: a goods item or goods
 * category, or a sum preference made of cashback or discount steps. Both constructors fill the
 * same title, description, dates, image, preference and reward, and TypeOffer records which source
 * was used. The getters then turn these into display values: the reward number and its wording,
 * whether the offer has started, a date range string and the elapsed share of the offer period.
 * Values that depend on the current time are worked out again on each read.
 */
using System;
using System.Linq;
using Caldavex.Core.Enums;
using Caldavex.Core.Helpers;
using Caldavex.Core.Models.PersonalOffersML;

namespace Caldavex.Core.ViewModels.Elements.PersonalOffersML
{
    public class PersonalOfferMLCellElement
    {
        /// <summary>
        /// Reward amount read by Reward and RewardText; the goods constructor copies it from the
        /// model, and the sum constructor takes the largest step value.
        /// </summary>
        public int _reward;

        public TypePersonalOfferML TypeOffer { get; set; }

        public PersonalOfferMLPreference? Preference { get; set; }

        public TypePersonalOfferMLPreference? TypePreference { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public string ImgURI { get; set; }

        public bool Available
        {
            // True only once the start time has passed.
            get { return StartDate < DateTime.Now; }
        }

        public string AvailableText
        {
            get { return Localize.GetText("PersonalOfferMLDetailsViewModel.Texts.StartSoon"); }
        }

        public string Reward
        {
            get
            {
                // Percent types show a suffix, so 15 gives "15%". Every other type gives the bare
                // number "15".
                if (TypePreference == TypePersonalOfferMLPreference.Percent)
                    return $"{_reward}%";
                if (TypePreference == TypePersonalOfferMLPreference.Percent && Preference == PersonalOfferMLPreference.Cashback)
                    return $"+{_reward}";
                return $"{_reward}";
            }
        }

        public string RewardText
        {
            get
            {
                // Each branch passes the reward and a currency text key to StringsHelper.Decline,
                // except percent discounts, which show only the discount word. A price-per-unit
                // discount adds the lowercased discount word after the amount. Any other pairing,
                // including a null preference type, falls back to the RUB key.
                if (TypePreference == TypePersonalOfferMLPreference.Percent && Preference == PersonalOfferMLPreference.Cashback) {
                    return StringsHelper.Decline(_reward, "Purchases.Currency.BNS");
                }
                
                if (TypePreference == TypePersonalOfferMLPreference.Percent && Preference == PersonalOfferMLPreference.Discount) {
                    return $"{Localize.GetText("Purchases.Discount.Nominative")}";
                }
                
                if (TypePreference == TypePersonalOfferMLPreference.PricePerUnit && Preference == PersonalOfferMLPreference.Cashback) {
                    return StringsHelper.Decline(_reward, "Purchases.Currency.BNS");
                }
                
                if (TypePreference == TypePersonalOfferMLPreference.PricePerUnit && Preference == PersonalOfferMLPreference.Discount) {
                    return $"{StringsHelper.Decline(_reward, "Purchases.Currency.RUB")} {Localize.GetText("Purchases.Discount.Nominative").ToLower()}";
                }
                
                return $"{StringsHelper.Decline(_reward, "Purchases.Currency.RUB")}";
            }
        }

        public string BrandId { get; set; }

        public virtual string DateRangeString
        {
            get { return BuildDateString(StartDate, EndDate); }
        }

        public string Description
        {
            get;
            set;
        }

        public string Title
        {
            get;
            set;
        }

        public bool HasEndDate
        {
            get
            {
                return true;
            }
        }

        protected TimeSpan LeftTime
        {
            get
            {
                return EndDate - DateTime.Now;
            }
        }

        protected TimeSpan AllTime
        {
            get
            {
                return EndDate - StartDate;
            }
        }

        protected TimeSpan PartTime
        {
            get
            {
                return DateTime.Now - StartDate;
            }
        }

        public float LeftProgress
        {
            // Share of the period already elapsed. For example, a 30-day offer that started 10
            // days ago gives about 0.33. It is below 0 before the start and above 1 after the end.
            get { return (float)(PartTime.TotalMinutes / AllTime.TotalMinutes); }
        }

        public bool LeftProgressHidden
        {
            // HasEndDate always returns true, so only availability decides: the bar is hidden
            // until the offer starts.
            get { return (!HasEndDate || !Available); }
        }

        public PersonalOfferMLCellElement(BasePersonalGood personalGood)
        {
            Title = personalGood.Title;
            Description = personalGood.Description;
            StartDate = personalGood.StartDate;
            EndDate = personalGood.EndDate;
            ImgURI = personalGood.ImgURI;
            Preference = personalGood.Preference;
            TypePreference = personalGood.Type;
            _reward = personalGood.Value;

            // Sets TypeOffer and keeps a reference to the matching subtype. A model of any other
            // type leaves TypeOffer at its default and both references null.
            switch (personalGood) {
                case PersonalGoodsItem personalGoodsItemItem:
                    TypeOffer = TypePersonalOfferML.PersonalGood;
                    PersonalGoodsItem = personalGoodsItemItem;
                    break;

                case PersonalGoodsCategoryItem PersonalGoodsItemCategory:
                    TypeOffer = TypePersonalOfferML.PersonalGoodsCategory;
                    PersonalGoodsCategoryItem = PersonalGoodsItemCategory;
                    break;
            }
            
        }

        public PersonalOfferMLCellElement(PersonalSumPreference personalSumPreference)
        {
            TypeOffer = TypePersonalOfferML.PersonalSumPreference;
            Cashbacks = personalSumPreference.Cashbacks;
            Discounts = personalSumPreference.Discounts;
            StartDate = personalSumPreference.StartDate;
            EndDate = personalSumPreference.EndDate;
            ImgURI = personalSumPreference.ImgURI;
            Title = personalSumPreference.Title;
            Description = personalSumPreference.Description;
            // Cashback wins whenever Cashbacks is non-null. Otherwise Discount is chosen, even if
            // Discounts is also null.
            Preference = Cashbacks != null ? PersonalOfferMLPreference.Cashback : PersonalOfferMLPreference.Discount;
            
            if (Preference == PersonalOfferMLPreference.Cashback) {
                // The largest step value becomes the reward; a null model, null step list or empty
                // step list gives 0.
                _reward = Cashbacks?.Steps?.Select(x => x.Value).DefaultIfEmpty().Max() ?? 0;
                // The type comes from the first step whose value equals the maximum. For example,
                // steps 5, 10 and 7 give a reward of 10 and the type of the 10 step. With no
                // steps, no step has value 0, so the type stays null.
                TypePreference = Cashbacks?.Steps?.FirstOrDefault(x => x.Value == _reward)?.Type;
            }
            
            if (Preference == PersonalOfferMLPreference.Discount) {
                _reward = Discounts?.Steps?.Select(x => x.Value).DefaultIfEmpty().Max() ?? 0;
                TypePreference = Discounts?.Steps?.FirstOrDefault(x => x.Value == _reward)?.Type;
            }
            
            
        }

        public PersonalGoodsItem PersonalGoodsItem { get; set; }

        public PersonalGoodsCategoryItem PersonalGoodsCategoryItem { get; set; }
        
        public CashbacksModel Cashbacks { get; set; }
        
        public DiscountsModel Discounts { get; set; }

        #region Private methods

        private string BuildDateString(DateTime startDate, DateTime endDate)
        {
            // When start and end fall on the same calendar day, the start is passed as both ends
            // of the range.
            if (endDate.Year == startDate.Year && endDate.DayOfYear == startDate.DayOfYear)
                return StringsHelper.ComposeDateRangeString(startDate, startDate);

            return StringsHelper.ComposeDateRangeString(startDate, endDate);
        }

        #endregion
    }
}
