/*
 * Declares data contracts that Json.NET writes to and reads from JSON: history and announcement
 * filters, registration and card attach requests, balance and amount results, announcements,
 * cheque lines and coupon emission views. There are no methods and no shared state. Instances are
 * filled and read only through their properties. Each class carries JsonExtensionDataAttribute,
 * which pairs the key x-caldavex-type with an assembly-qualified type name string of the form
 * "Namespace.Type, Assembly". Every property uses Required.Default and NullValueHandling.Ignore,
 * so a null value is left out of the written JSON and a missing key reads back as null. Several
 * classes inherit base contracts, so their JSON also carries the base properties.
 */
namespace Caldavex.PublicApi.SDK
{
    using System = global::System;
    
    
    /// <summary>
    /// Every criterion is nullable and is dropped from the JSON when null, so a caller sets only
    /// the fields it filters on. For example, setting just CardId = 5 writes {"cardId":5}, and
    /// fromDate, toDate, historyItemType and currentUser do not appear at all.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Mobile.Contract.Models.History.AggregateHistoryFilter, Caldavex.Mobile.Contract")]
    public class AggregateHistoryFilter
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("fromDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> FromDate { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("toDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> ToDate { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("cardId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> CardId { get; set; }
        
        /// <summary>
        /// StringEnumConverter writes the enum member's name rather than its numeric value.
        /// Renaming a HistoryItemType member therefore changes the text sent over the wire, even
        /// though the number behind it stays the same.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("historyItemType", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverterAttribute(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public System.Nullable<HistoryItemType> HistoryItemType { get; set; }
        
        /// <summary>
        /// Being a nullable bool, this has three states: null leaves the key out, while true and
        /// false are both written. So false is sent explicitly, and only null means "not set".
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("currentUser", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> CurrentUser { get; set; }
    }
    
    /// <summary>
    /// Json.NET maps each JSON key in the attributes to its property. A key that is absent leaves
    /// the property at its default, null, rather than zero or an empty list.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Common.WebApi.Models.Anketa.AnketaQuestionViewModel, Caldavex.Common.WebApi")]
    public class AnketaQuestionViewModel
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Id { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("displayName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DisplayName { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("type", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverterAttribute(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public System.Nullable<QuestionType> Type { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isArchived", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> IsArchived { get; set; }
        
        /// <summary>
        /// When the JSON has no items key, Items stays null, not an empty list. Code that loops
        /// over the options must check for null first.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("items", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<AnketaQuestionViewModelItem> Items { get; set; }
    }
    
    /// <summary>
    /// The plus sign between the two literals joins them into one constant string. The plus sign
    /// inside the name is the CLR separator for a nested type, marking AnketaQuestionViewModelItem
    /// as declared inside AnketaQuestionViewModel.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Common.WebApi.Models.Anketa.AnketaQuestionViewModel+AnketaQuestionViewModelIt" +
        "em, Caldavex.Common.WebApi")]
    public class AnketaQuestionViewModelItem
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Id { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
    }
    
    /// <summary>
    /// Inherits BaseAnnouncementModel, shown further down, so a serialized announcement carries all
    /// of the base fields, id through title, plus the four identifiers declared here. Each of these
    /// identifiers is omitted when null.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Business.Announcement.Model.AnnouncementModel, Caldavex.Business.Announce" +
        "ment.Model")]
    public class AnnouncementModel : BaseAnnouncementModel
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("spaceId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> SpaceId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("partnerId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> PartnerId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("authorId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> AuthorId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("relatedEntityId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> RelatedEntityId { get; set; }
    }
    
    /// <summary>
    /// Only null values are skipped; zero is still written. From = 0 with Count = 20 therefore
    /// serializes as {"from":0,"count":20}, while leaving From null removes the key entirely.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Announcements.AnnouncementsFilter, Caldavex.Mobile.Cont" +
        "ract")]
    public class AnnouncementsFilter
    {
        
        /// <summary>
        /// This is a plain string, so an empty string is still written as "spaceLogicalName":"".
        /// Only null removes the key.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("spaceLogicalName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SpaceLogicalName { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("from", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> From { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("count", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Count { get; set; }
    }
    
    /// <summary>
    /// Json.NET writes a Guid as its string form, so UserIdentifier appears as a quoted hyphenated
    /// value. A null UserIdentifier leaves the key out.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Common.Contract.Model.Registration.AnonymousRegistrationModel, Caldavex.Co" +
        "mmon.Contract")]
    public class AnonymousRegistrationModel
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIdentifier", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> UserIdentifier { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("password", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Password { get; set; }
    }
    
    /// <summary>
    /// Adds only userIdentifier to the JSON shape of RegistrationResult. Everything else this
    /// result carries comes from that base type.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Common.Contract.Model.Registration.AnonymousRegistrationResult, Caldavex." +
        "Common.Contract")]
    public class AnonymousRegistrationResult : RegistrationResult
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("userIdentifier", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> UserIdentifier { get; set; }
    }
    
    /// <summary>
    /// Extends QuestionnaireItemModel with a number and a list of QuestionAnswerModel entries. As
    /// with every list here, a missing answers key leaves Answers null rather than empty.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Questionnaire.QuestionModel.AnswersMode" +
        "l, Caldavex.Mobile.Contract")]
    public class AnswersModel : QuestionnaireItemModel
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("number", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Number { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("answers", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<QuestionAnswerModel> Answers { get; set; }
    }
    
    /// <summary>
    /// CardNumber is a string rather than a numeric type, so leading zeros and long digit runs pass
    /// through unchanged.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Cards.AttachCardModel, Caldavex.Mobile.Contract")]
    public class AttachCardModel
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("cardNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CardNumber { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("password", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Password { get; set; }
    }
    
    /// <summary>
    /// Holds two pairs of current and maximum counts, one for attached cards and one for people in
    /// a group, all nullable. Nothing in this class relates a current count to its maximum. Any
    /// comparison such as CurrentCountOfAttachedCards &lt; MaxCountOfCards must be done by the
    /// caller and must handle null on either side.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Cards.AttachCardState, Caldavex.Mobile.Contract")]
    public class AttachCardState
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("cardNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CardNumber { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isStarted", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> IsStarted { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("maxCountOfCards", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> MaxCountOfCards { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("currentCountOfAttachedCards", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> CurrentCountOfAttachedCards { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("maximumPersonCountForGroup", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> MaximumPersonCountForGroup { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("currentPersonCountInGroup", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> CurrentPersonCountInGroup { get; set; }
    }
    
    /// <summary>
    /// Describes an attribute by numeric id, display name and logical name. It is used as the Info
    /// half of AttributePartnerValueModel.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.AttributePartnerInfoModel, Caldavex.Common." +
        "Contract")]
    public class AttributePartnerInfoModel
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("attributeId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> AttributeId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("logicalName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LogicalName { get; set; }
    }
    
    /// <summary>
    /// Pairs an attribute's description with its value as two separate nested objects. Either one
    /// can be null on its own, and a null one is omitted from the JSON.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.AttributePartnerValueModel, Caldavex.Common" +
        ".Contract")]
    public class AttributePartnerValueModel
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("info", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public AttributePartnerInfoModel Info { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("value", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public AttributeValueModel Value { get; set; }
    }
    
    /// <summary>
    /// Records one value of an attribute together with two timestamps. DateTimeOffset keeps the UTC
    /// offset, so values read from different time zones stay comparable.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Common.WebApi.Models.UserAttributeValues.AttributeValueHistoryItem, Lo" +
        "ymax.Common.WebApi")]
    public class AttributeValueHistoryItem
    {
        
        /// <summary>
        /// The value is held as a string whatever kind of data the attribute holds, so any parsing
        /// into numbers or dates happens outside this class.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("attributeValue", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AttributeValue { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("createDateTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> CreateDateTime { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("changeDateTime", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> ChangeDateTime { get; set; }
    }
    
    /// <summary>
    /// Declares no properties, so under default Json.NET settings it is written as {} and no
    /// incoming fields are read into it.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.AttributeValueModel, Caldavex.Common.Contrac" +
        "t")]
    public class AttributeValueModel
    {
    }
    
    /// <summary>
    /// This is the element type of BaseAnnouncementModel.Attributes. Each entry identifies its
    /// attribute both by numeric id and by logical name, and either can be null.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Business.Announcement.Model.AttributeValueModelBase, Caldavex.Business.Anno" +
        "uncement.Model")]
    public class AttributeValueModelBase
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("attributeId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> AttributeId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("attributeLogicalName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AttributeLogicalName { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("attributeName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AttributeName { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isRelated", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> IsRelated { get; set; }
    }
    
    /// <summary>
    /// The JSON keys here are snake_case, unlike the camelCase keys elsewhere in this file. The
    /// property names keep the underscores, and the attribute maps each one exactly.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Common.Contract.Model.AuthResultModel, Caldavex.Common.Contract")]
    public class AuthResultModel
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("token_type", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Token_type { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("access_token", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Access_token { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("refresh_token", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Refresh_token { get; set; }
        
        /// <summary>
        /// Null when the response has no expires_in key. Code that works out when the token expires
        /// has to handle that case instead of treating it as zero.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("expires_in", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Expires_in { get; set; }
    }
    
    /// <summary>
    /// Carries the same giftCertificateIdentifierModel property as BalanceRequestModel. The two
    /// derive from different bases, BaseRequestModel and OperationModel, so neither can stand in
    /// for the other.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.AvailableAmountRequestModel, Caldavex.PublicAp" +
        "i")]
    public class AvailableAmountRequestModel : BaseRequestModel
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("giftCertificateIdentifierModel", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public GiftCertificateIdentifierModel GiftCertificateIdentifierModel { get; set; }
    }
    
    /// <summary>
    /// Adds no members, so its JSON shape is exactly that of PaymentOperationResultModel.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.AvailableAmountResultModel, Caldavex.PublicApi" +
        "")]
    public class AvailableAmountResultModel : PaymentOperationResultModel
    {
    }
    
    /// <summary>
    /// Extends OperationModel with the identifier of the gift certificate being asked about.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.BalanceRequestModel, Caldavex.PublicApi")]
    public class BalanceRequestModel : OperationModel
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("giftCertificateIdentifierModel", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public GiftCertificateIdentifierModel GiftCertificateIdentifierModel { get; set; }
    }
    
    /// <summary>
    /// Amount and Currency are independent nullable fields, and nothing here requires them to
    /// appear together. A reader may receive an amount with no currency, or the reverse.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.BalanceResultModel, Caldavex.PublicApi")]
    public class BalanceResultModel : BaseOperationResultModel
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("amount", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> Amount { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("currency", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Currency { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("description", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description { get; set; }
    }
    
    /// <summary>
    /// Groups four MoneyViewModel values. Each is a separate reference that may be null and is then
    /// omitted, so the four need not all be present.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.BalanceShortInfo, Caldavex.Mobile.Contract" +
        "")]
    public class BalanceShortInfo
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("balance", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public MoneyViewModel Balance { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("notActivated", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public MoneyViewModel NotActivated { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("accumulated", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public MoneyViewModel Accumulated { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("paid", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public MoneyViewModel Paid { get; set; }
    }
    
    /// <summary>
    /// Base of AnnouncementModel. Its properties appear in the JSON of every derived announcement.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.Business.Announcement.Model.BaseAnnouncementModel, Caldavex.Business.Announc" +
        "ement.Model")]
    public class BaseAnnouncementModel
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Id { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> IsDeleted { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("beginDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> BeginDate { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("endDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> EndDate { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("creationDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> CreationDate { get; set; }
        
        /// <summary>
        /// Written as the AnnouncementState member name through StringEnumConverter, like the other
        /// enum-typed properties in this file.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("state", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverterAttribute(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public System.Nullable<AnnouncementState> State { get; set; }
        
        /// <summary>
        /// A list of AttributeValueModelBase entries, kept in JSON array order. A missing
        /// attributes key leaves it null.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("attributes", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<AttributeValueModelBase> Attributes { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("relatedAnnouncementType", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverterAttribute(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public System.Nullable<RelatedAnnouncementType> RelatedAnnouncementType { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("title", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Title { get; set; }
    }
    
    /// <summary>
    /// Describes one line of a cheque, with every numeric field nullable. An unset Quantity is
    /// therefore omitted rather than sent as zero.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.BaseChequeLineRequestModel, Caldavex.PublicApi" +
        "")]
    public class BaseChequeLineRequestModel
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("position", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Position { get; set; }
        
        /// <summary>
        /// Amount, Quantity, Cashback and Discount are doubles. Nothing in this class computes one
        /// from another or checks that they agree.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("amount", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> Amount { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("goodsId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string GoodsId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("barcode", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Barcode { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("quantity", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> Quantity { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("cashback", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> Cashback { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("discount", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> Discount { get; set; }
        
        /// <summary>
        /// Lists the offers applied to this line. It stays null, not empty, when the appliedOffers
        /// key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("appliedOffers", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<OfferInfoModel> AppliedOffers { get; set; }
    }
    
    /// <summary>
    /// Extends PartialRequiredViewModel with the identity, ownership and audit fields of a coupon
    /// emission, plus per-state counts.
    /// </summary>
    [JsonExtensionDataAttribute("x-caldavex-type", "Caldavex.SystemApi.Models.Emissions.Coupon.BaseCouponEmissionViewModel, Caldavex.Sys" +
        "temApi")]
    public class BaseCouponEmissionViewModel : PartialRequiredViewModel
    {
        
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> Id { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("title", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Title { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("partner", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public PartnerViewModel Partner { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isArchived", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> IsArchived { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("creationDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> CreationDate { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("changeDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTimeOffset> ChangeDate { get; set; }
        
        /// <summary>
        /// The creator and the last editor are separate SystemUserViewModel objects. Either may be
        /// null and is then omitted.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("createdByPerson", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public SystemUserViewModel CreatedByPerson { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastEditByPerson", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public SystemUserViewModel LastEditByPerson { get; set; }
        
        /// <summary>
        /// The counts are a list of key/value pair objects rather than a dictionary, so the JSON is
        /// an array whose entries keep their order. Nothing here prevents the same coupon state
        /// from appearing twice.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("counts", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<KeyValuePairOfCouponStateAndInt32> Counts { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("loyaltyProgram", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public LoyaltyProgramInfoViewModel LoyaltyProgram { get; set; }
    }
}
