using Caldavex.Core.ViewModels.Locators;
using MvvmCross.ViewModels;
using Xunit;

namespace Lormenix.Tests.Core
{
    [Collection(CoreMvx.Name)]
    public class LxViewModelLocatorTests
    {
        [Fact]
        public void Load_CreatesTheReplacementOfARegisteredSourceType()
        {
            CoreMvx.Reset();
            var locator = new LxViewModelLocator();
            locator.Replace(typeof(CardViewModel), typeof(BrandCardViewModel));

            Assert.IsType<BrandCardViewModel>(locator.Load(typeof(CardViewModel), null, null, null));
            Assert.Equal("7", Assert.IsType<BrandCardViewModel>(locator.Load(typeof(CardViewModel), "7", null, null, null)).Parameter);
            Assert.IsType<OtherViewModel>(locator.Load(typeof(OtherViewModel), null, null, null));
            Assert.True(locator.TryGetViewModelType(typeof(BrandCardViewModel), out var source));
            Assert.Equal(typeof(CardViewModel), source);
        }

        public class CardViewModel : MvxViewModel<string>
        {
            public string Parameter { get; private set; }

            public override void Prepare(string parameter) => Parameter = parameter;
        }

        public class BrandCardViewModel : CardViewModel
        {
        }

        public class OtherViewModel : MvxViewModel
        {
        }
    }
}
