using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Значение, определяющее тип фильтрации  категорий предложений в каталоге: исключение выбранных, включение выбранных, предложения без категории.
    /// </summary>
    public enum OfferCategoryFilterType
    {
        /// <summary>
        /// В параметр OfferCategoryLogicalNames переданы значения логических имен С категории, которые включаются в выборку предложений.
        /// </summary>
        [EnumMember(Value = "SelectByLogicalName")]
        SelectByLogicalName,
        /// <summary>
        /// В параметр OfferCategoryLogicalNames переданы значения логических имен С категории, предложения из которых не включаются в выборку.
        /// </summary>
        [EnumMember(Value = "IgnoreByLogicalName")]
        IgnoreByLogicalName,
        /// <summary>
        /// В выборку включаются все предложения без категорий НЕЗАВИСИМО от параметра OfferCategoryLogicalNames.
        /// </summary>
        [EnumMember(Value = "SelectUncategorized")]
        SelectUncategorized,
    }
}
