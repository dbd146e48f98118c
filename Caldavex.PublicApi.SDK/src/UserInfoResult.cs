/*
 * JSON contract for a user's full profile: names, birthday, state, address, card and balance
 * summaries, attributes, card list, contact details and detailed balance and email data. Every
 * member is optional and omitted from output when null. Nested objects are other contract classes,
 * so nulls and missing members follow the same rules at each level.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.UserInfoResult, Caldavex.Mobile.Contract")]
    public class UserInfoResult : BaseUserViewModel
    {

        /// <summary>
        /// The name fields are declared here because this class derives from BaseUserViewModel
        /// directly, not from UserViewModel.
        /// </summary>
        [JsonProperty("firstName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FirstName
        { get; set; }


        [JsonProperty("lastName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastName
        { get; set; }


        [JsonProperty("patronymicName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PatronymicName
        { get; set; }


        /// <summary>
        /// DateTimeOffset keeps the offset read from the JSON together with the date and time.
        /// </summary>
        [JsonProperty("birthDay", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? BirthDay
        { get; set; }


        /// <summary>
        /// StringEnumConverter writes PersonState as its member name instead of a number when
        /// serializing; a name that matches no member fails on read.
        /// </summary>
        [JsonProperty("state", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public PersonState? State
        { get; set; }


        [JsonProperty("addressInfo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public AddressInfo AddressInfo
        { get; set; }


        [JsonProperty("cardShortInfo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CardShortInfo CardShortInfo
        { get; set; }


        [JsonProperty("balanceShortInfo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public BalanceShortInfo BalanceShortInfo
        { get; set; }


        /// <summary>
        /// Serialized as a JSON object whose property names are the dictionary keys and whose
        /// values are AttributeValueModel objects.
        /// </summary>
        [JsonProperty("attributes", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, AttributeValueModel> Attributes
        { get; set; }


        [JsonProperty("cards", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<CardCompactInfoModel> Cards
        { get; set; }


        /// <summary>
        /// Uses the same JSON names as UserInfoBase, but it is a separate declaration, since this
        /// class does not derive from it.
        /// </summary>
        [JsonProperty("phoneNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PhoneNumber
        { get; set; }


        [JsonProperty("email", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Email
        { get; set; }


        /// <summary>
        /// A list of AccountBalanceModel entries, separate from the single BalanceShortInfo summary
        /// above.
        /// </summary>
        [JsonProperty("balanceDetailedInfo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<AccountBalanceModel> BalanceDetailedInfo
        { get; set; }


        /// <summary>
        /// The nested object follows the UserEmailInfo contract, including its own null-omission
        /// rules.
        /// </summary>
        [JsonProperty("emailDetailedInfo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public UserEmailInfo EmailDetailedInfo
        { get; set; }
    }
}
