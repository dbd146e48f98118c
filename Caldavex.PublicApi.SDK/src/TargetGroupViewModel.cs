/*
 * Full view of a target group. It covers identity and description, archive state, creation and
 * change timestamps, and the users who created, last changed and fixed the group. It also holds
 * the fix state and date, the partner and loyalty program, current and last calculation info, a
 * filters flag, the permitted operations and an external flag. It derives from
 * PartialRequiredViewModel, and all of its own properties are nullable and omitted from the JSON
 * when null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.TargetGroups.TargetGroupViewModel, Caldavex.SystemApi")]
    public class TargetGroupViewModel : PartialRequiredViewModel
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        [JsonProperty("isArchived", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsArchived { get; set; }

        /// <summary>
        /// These DateTimeOffset values carry their UTC offset along with the moment in time.
        /// </summary>
        [JsonProperty("creationDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CreationDate { get; set; }

        [JsonProperty("changeDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ChangeDate { get; set; }

        /// <summary>
        /// Three CreatorModel properties describe different roles: the creator, the last user to
        /// change the group, and the user who fixed it. Any of them may be null independently of
        /// the others.
        /// </summary>
        [JsonProperty("creatorDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CreatorModel CreatorDescription { get; set; }

        [JsonProperty("lastChangeUserDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CreatorModel LastChangeUserDescription { get; set; }

        [JsonProperty("fixUserDescription", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CreatorModel FixUserDescription { get; set; }

        /// <summary>
        /// IsFixed and FixDate are separate fields, so a payload may carry one without the other.
        /// </summary>
        [JsonProperty("isFixed", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsFixed { get; set; }

        [JsonProperty("fixDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? FixDate { get; set; }

        [JsonProperty("partner", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PartnerModel Partner { get; set; }

        [JsonProperty("loyaltyProgram", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PartnerLoyaltyProgramModel LoyaltyProgram { get; set; }

        /// <summary>
        /// CalculationInfo and LastCalculationInfo share the CalculationModel type and are set
        /// independently of each other.
        /// </summary>
        [JsonProperty("calculationInfo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CalculationModel CalculationInfo { get; set; }

        [JsonProperty("lastCalculationInfo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CalculationModel LastCalculationInfo { get; set; }

        [JsonProperty("hasFilters", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? HasFilters { get; set; }

        /// <summary>
        /// StringEnumConverter writes the TargetGroupManageOperation value as its member name
        /// rather than its number, and reads names back. A name the enum does not define makes
        /// deserialization throw.
        /// </summary>
        [JsonProperty("operations", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public TargetGroupManageOperation? Operations { get; set; }

        [JsonProperty("isExternal", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsExternal { get; set; }

    }
}
