using Caldavex.Core.Configs;
using Caldavex.Core.Helpers;
using Xunit;

namespace Lormenix.Tests.Core
{
    public class YamlConfiguratorParserTests
    {
        [Fact]
        public void Get_ReadsTheModuleSettingsAndIgnoresUnknownKeys()
        {
            var parser = new YamlConfiguratorParser();

            var splash = parser.Get<SplashScreenConfig>("EnableSplashScreen: true\nSplashScreenTime: 3\nMorningText: Good morning\nRemovedOption: 1\n");
            var menu = parser.Get<SideMenuOrderConfig>("Order:\n  - OffersViewModel.Title\n  - ProfileViewModel.Title\n");

            Assert.True(splash.EnableSplashScreen);
            Assert.Equal(3, splash.SplashScreenTime);
            Assert.Equal("Good morning", splash.MorningText);
            Assert.Equal(new[] { "OffersViewModel.Title", "ProfileViewModel.Title" }, menu.Order);
        }
    }
}
