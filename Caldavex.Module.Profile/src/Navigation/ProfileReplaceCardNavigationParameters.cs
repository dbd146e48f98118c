/*
 * Navigation payload that passes the card's CardInfo to the replace-card screen.
 */
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Profile.Navigation
{
    public class ProfileReplaceCardNavigationParameters
    {
		public ProfileReplaceCardNavigationParameters(CardInfo cardInfo)
		{
			CardInfo = cardInfo;
		}

		public CardInfo CardInfo { get; }
    }
}
