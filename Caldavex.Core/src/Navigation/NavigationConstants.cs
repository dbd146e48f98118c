using MvvmCross.ViewModels;

namespace Caldavex.Core.Navigation
{
    /// <summary>
	///     This is containered common constants for navigations.
	/// </summary>
	public static class NavigationConstants
	{
        /// <summary>
        /// Key under which the navigation request records the requesting party.
        /// </summary>
        public const string RequestedByKey = "RequestedBy";
    }
}
