/*
 * Holds the values for one status row: discount, current status, benefits, progress toward the
 * next status and the list of statuses. Its auto-properties raise no change notifications, so the
 * values must be set before the row is bound.
 */
using System.Collections.Generic;
using Caldavex.PublicApi.SDK;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Profile.ViewModels.Elements
{
	public class StatusCellElement : MvxNotifyPropertyChanged
	{
		public string DiscountName { get; set; }

		public string Discount { get; set; }

		public string StatusName { get; set; }

		public string Status { get; set; }

		public string Benefits { get; set; }

		public string NextStatusRequirement { get; set; }

		public double? NextStatus { get; set; }

		public double? CurrentValue { get; set; }

		public double? Progress { get; set; }

		public List<StatusViewModel> Statuses { get; set; }

		public StatusViewModel CurrentStatus { get; set; }
	}
}
