/*
 * Data shapes for personal offers: a campaign with a brand Id and three arrays of goods,
 * categories and sum preferences. Goods and categories each hold items derived from
 * BasePersonalGood, told apart by GoodsId or GoodsNodeId; sum preferences carry cashback and
 * discount Steps tables. Every offer type inherits BaseDateTime, whose StartDate and EndDate are
 * returned in UTC.
 */
using System;
using Newtonsoft.Json;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Models.PersonalOffersML
{
    public class PersonalGoodsModel : BaseDateTime
    { 
        public string CampainExternallId { get; set; }

        public string BrandId { get; set; }

        public PersonalGoodsModel()
        {

        }
        
        /// <summary>
        /// Arrays stay null until assigned; nothing here creates empty ones.
        /// </summary>
        public PersonalGood[] PersonalGoods { get; set; }

        public PersonalGoodsCategory[] PersonalGoodsCategory { get; set; }

        public PersonalSumPreference[] PersonalSumPreferences { get; set; }
    }

    public class PersonalGood : BaseDateTime
    {

        public string Title { get; set; }

        public string Description { get; set; }

        public string TemplateIndex { get; set; }

        public string OfferExternalId { get; set; }

        public PersonalGoodsItem[] Items { get; set; }

        public PersonalGood()
        {

        }
    }

    public class PersonalGoodsCategory : BaseDateTime
    {

        public string Title { get; set; }

        public string Description { get; set; }

        public string TemplateIndex { get; set; }

        public string OfferExternalId { get; set; }

        public PersonalGoodsCategoryItem[] Items { get; set; }

        public PersonalGoodsCategory()
        {

        }
    }

    public class PersonalSumPreference : BaseDateTime
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public string TemplateIndex { get; set; }

        public string OfferExternalId { get; set; }

        public string ImgURI { get; set; }

        public CashbacksModel Cashbacks { get; set; }

        public DiscountsModel Discounts { get; set; }

        public PersonalSumPreference()
        {

        }
    }

    public class BasePersonalGood : BaseDateTime
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public string TemplateIndex { get; set; }

        /// <summary>
        /// Preference and Type are nullable, so an absent value stays null instead of taking the
        /// enum's first member.
        /// </summary>
        public Enums.PersonalOfferMLPreference? Preference { get; set; }

        public Enums.TypePersonalOfferMLPreference? Type { get; set; }

        /// <summary>
        /// A plain int that defaults to 0 when not set.
        /// </summary>
        public int Value { get; set; }

        public string GoodsTitle { get; set; }

        public string ImgURI { get; set; }

        public BasePersonalGood()
        {

        }
    }

    /// <summary>
    /// Stores the dates as given and converts only when read; the backing fields are public, so
    /// they can also be set directly.
    /// </summary>
    public class BaseDateTime
    {
        public DateTime _startDate;

        public DateTime _endDate;

        public DateTime StartDate
        {
            // ToUniversalTime leaves a Utc value unchanged but treats Local and Unspecified as
            // device-local time: an Unspecified 12:00 on a UTC+3 device reads back as 09:00 UTC.
            get { return _startDate.ToUniversalTime(); }
            set { _startDate = value; }
        }

        public DateTime EndDate
        {
            get { return _endDate.ToUniversalTime(); }
            set { _endDate = value; }
        }
    }

    public class PersonalGoodsItem : BasePersonalGood
    {
        public string GoodsId { get; set; }

        public PersonalGoodsItem()
        {

        }
    }

    public class PersonalGoodsCategoryItem : BasePersonalGood
    {
        public string GoodsNodeId { get; set; }
        public PersonalGoodsCategoryItem()
        {

        }
    }

    public class CashbacksModel
    {
        public Steps[] Steps { get; set; }

        public CashbacksModel()
        {

        }
    }

    public class DiscountsModel
    {
        public Steps[] Steps { get; set; }

        public DiscountsModel()
        {

        }
    }

    /// <summary>
    /// One row of a cashback or discount table; Border is kept as a string and Type may be null.
    /// </summary>
    public class Steps
    {
        public string Border { get; set; }

        public Enums.TypePersonalOfferMLPreference? Type { get; set; }

        public int Value { get; set; }

        public Steps()
        {

        }
    }
}
