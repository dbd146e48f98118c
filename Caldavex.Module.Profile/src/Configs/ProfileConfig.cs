/*
 * Settings for the profile module: the QR mode, whether the wallet and adding cards are enabled,
 * and the referral-system settings. Adding cards is on by default and the referral settings object
 * is created up front.
 */
using Caldavex.Core.Enums;
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.Profile.Configs
{
	public class ProfileConfig : IModuleConfiguration
	{
		public QrMode QrMode { get; set; }

		public bool WalletEnabled { get; set; }

		public bool CanAddCard { get; set; } = true;

		/// <summary>
		/// Starts as an empty object, so reading its fields needs no null check unless a caller
		/// assigns null.
		/// </summary>
		public ReferralSystemConfig ReferralSystem { get; set; } = new ReferralSystemConfig();
	}

	public class ReferralSystemConfig
	{
		public bool Enabled { get; set; }
		public string PlayMarketLink { get; set; }
		public string AppStoreLink { get; set; }
		public string WebLink { get; set; }
	}
}
