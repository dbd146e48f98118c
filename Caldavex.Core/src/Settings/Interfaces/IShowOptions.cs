/*
 * Chooses, for each menu section, when that section is shown, using
 * BindViewModelForMenuAttribute.ShowOptions values. Each Display label lists the values that
 * section accepts, such as All, OnlyAuth or Never.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.ViewModels.Attributes;

namespace Caldavex.Core.Settings.Interfaces
{
    public interface IShowOptions
    {
        /// <summary>
        /// Both profile-card sections accept All or OnlyAuth.
        /// </summary>
        [Display("Отображаемый раздел ProfileCardOldViewModel (All/OnlyAuth)")]
        BindViewModelForMenuAttribute.ShowOptions ProfileCardOldViewModel { get; }

        [Display("Отображаемый раздел ProfileCardViewModel (All/OnlyAuth)")]
        BindViewModelForMenuAttribute.ShowOptions ProfileCardViewModel { get; }

        [Display("Отображаемый раздел PersonalOffersViewModel (OnlyAuth/Never)")]
        BindViewModelForMenuAttribute.ShowOptions PersonalOffersViewModel { get; }

        [Display("Отображаемый раздел PersonalGoodsViewModel (OnlyAuth/Never)")]
        BindViewModelForMenuAttribute.ShowOptions PersonalGoodsViewModel { get; }

        /// <summary>
        /// The only section whose label allows all three values.
        /// </summary>
        [Display("Отображаемый раздел FavoriteGoodsViewModel (OnlyAuth/Never/All)")]
        BindViewModelForMenuAttribute.ShowOptions FavoriteGoodsViewModel { get; }
    }
}
