/*
 * Navigation payload that hands the selected card's CardInfo to the block-card screen.
 */
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Profile.Navigation
{
    public class ProfileBlockCardNavigationParameters
    {
        public ProfileBlockCardNavigationParameters(CardInfo cardInfo)
        {
            CardInfo = cardInfo;
        }

        public CardInfo CardInfo { get; }
    }
}
