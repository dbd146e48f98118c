/*
 * Confirm-code navigation parameters that add a free-text reason to the base parameters.
 */
using Caldavex.Core.Navigation.NavParams;

namespace Caldavex.Module.Profile.Navigation
{
	public class ProfileDeregistrationConfirmCodeNavParams : ConfirmCodeNavParams
	{
		public string Reason { set; get; }
	}
}
