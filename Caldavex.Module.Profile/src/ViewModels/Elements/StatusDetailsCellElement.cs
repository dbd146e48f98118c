/*
 * One status entry with its name, threshold and progress. The derived members treat a missing
 * threshold as a status that needs no progress.
 */
using MvvmCross.ViewModels;

namespace Caldavex.Module.Profile.ViewModels.Elements
{
	public class StatusDetailsCellElement : MvxNotifyPropertyChanged
    {
		public string Name { get; set; }

		public double? Threshold { get; set; }

		private double? _statusProgress;

		public double? StatusProgress
		{
			// With no threshold, progress shows as full (1).
			get => Threshold == null ? 1 : _statusProgress.GetValueOrDefault();
			set => SetProperty(ref _statusProgress, value);
		}

		/// <summary>
		/// Remaining amount, clamped at zero. For example, threshold 100 with progress 30 gives 70,
		/// progress 120 gives 0, and no threshold gives 0.
		/// </summary>
		public double? LeftStatusProgress => Threshold == null
			? 0
			: Threshold - _statusProgress < 0 ? 0 : Threshold - _statusProgress;

		/// <summary>
		/// A null threshold counts as 0. A null progress makes the subtraction null, so the
		/// comparison is false and the status is not achieved.
		/// </summary>
		public bool Achieved => (Threshold.GetValueOrDefault() - _statusProgress) <= 0;

		public string Preferences { get; set; }
	}
}
