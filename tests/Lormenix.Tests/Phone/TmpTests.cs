using Xunit;
using Xunit.Abstractions;
namespace Lormenix.Tests.Phone
{
    [Collection(OnThePhone.Name)]
    public class TmpTests
    {
        private readonly ITestOutputHelper _out;
        public TmpTests(ITestOutputHelper o) { _out = o; }
        [Fact]
        public void TmpRestart()
        {
            using var phone = PhoneApp.SignedIn();
            _out.WriteLine(phone.Restart());
            _out.WriteLine(phone.Do("wait == MainActivity"));
            _out.WriteLine(phone.Do("drawer"));
            Assert.True(false);
        }
    }
}
