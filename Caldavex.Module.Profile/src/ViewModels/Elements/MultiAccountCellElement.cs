/*
 * Turns a DetailedBalanceItemViewModel into a collapsible balance row. Expanded is its only state
 * of its own and raises change notifications. Every other member reads straight from the model,
 * and the two amounts are formatted with the thousands-separator extension.
 */
using System.Collections.Generic;
using System.Linq;
using Caldavex.Core;
using Caldavex.Core.Extensions;
using Caldavex.PublicApi.SDK;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Profile.ViewModels.Elements
{
	public class MultiAccountCellElement : MvxNotifyPropertyChanged
	{
		private bool _expanded;

		protected DetailedBalanceItemViewModel Model { get; }

		public bool Expanded
		{
			get { return _expanded; }
			set { SetProperty(ref _expanded, value); }
		}

		public MultiAccountCellElement(DetailedBalanceItemViewModel detailedBalance)
		{
			Model = detailedBalance;
		}

		public string ToEnrollment => Localize.GetText("ProfileCardOldViewModel.Texts.ToEnrollment");
		public string HistoryTableTitle => Localize.GetText("ProfileCardOldViewModel.Texts.HistoryTableTitle");
		public string CurrencyName => Model.Currency.Name;
		/// <summary>
		/// Value requires Amount to be set.
		/// </summary>
		public string Amount => Model.Amount.Value.SeparateThrousandsWithSpaceAndDecimal();
		public string NotActivatedAmount => Model.NotActivatedAmount.Value.SeparateThrousandsWithSpaceAndDecimal();
		public string CurrencyDescription => Model.Currency.Description;
		/// <summary>
		/// True when the description is null or empty.
		/// </summary>
		public bool HasDescription => string.IsNullOrEmpty(Model.Currency.Description);
		/// <summary>
		/// True only when LifeTimesByTime is empty and every period entry has zero activation and
		/// zero expiration amounts.
		/// </summary>
		public bool HasHistory => Model.LifeTimesByTime.Count == 0 && !Model.LifeTimesByPeriod.Any(x => x.ActivationAmount != 0 || x.ExpirationAmount != 0);
		public List<DetailedBalanceLifeTimeByTimeViewModel> LifeTimesByTime => Model.LifeTimesByTime;
		public List<DetailedBalanceLifeTimeByPeriodViewModel> LifeTimesByPeriod => Model.LifeTimesByPeriod;
    }
}
