/*
 * Contract for the purchase history page: a paged collection of PurchaseHistoryCellElement plus a
 * from/to date filter with its text forms and a reset command. It also carries bonus totals as
 * ready-made strings, percent accrual rows with the current period and percent, toggles for the
 * two detail panels, and loading, error and data-presence flags. FilterEnable is read-only.
 */
using System;
using System.Collections.Generic;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.PurchaseHistory.ViewModels.Elements;
using MvvmCross.Commands;

namespace Caldavex.Module.PurchaseHistory.ViewModels.Interfaces
{
    public interface IPurchaseHistoryViewModel : IBasePageCollectionViewModel<PurchaseHistoryCellElement>
    {
        DateTime? FilterFrom { get; set; }
        DateTime? FilterTo { get; set; }
        string BonusesAmount { get; set; }
        string BonusesAccrued { get; set; }
        string BonusesDeducted { get; set; }
        string FilterTextFrom { get; set; }
        string FilterTextTo { get; set; }
        bool HideBonusesDetails { get; set; }
        bool HideAccrualsDetails { get; set; }
        bool FilterEnable { get; }
        string CurrentPeriod { get; set; }
        string CurrentPercent { get; set; }
        bool IsLoading { get; set; }
        bool IsHasBonuses { get; set; }
        bool IsHasAccruals { get; set; }
        bool IsHasData { get; set; }
        string ErrorMessage { get; set; }

        IMvxCommand FilterReset { get; }
        IMvxCommand ShowBonusesDetails { get; }
        IMvxCommand ShowAccrualsDetails { get; }

        /// <summary>
        /// Each row pairs a period with a percent, both already formatted as strings.
        /// </summary>
        IList<PurchaseHistoryPercentAccrualsCellElement> AccrualsItems { get; set; }
    }
}
