using System.IO;
using System.Net;
using Xunit;

namespace Lormenix.Tests.Phone
{
    [Collection(OnThePhone.Name)]
    public class AboutAppTests
    {
        [Fact]
        public void AboutApp_ShowsTheVersion_AndItsDocuments()
        {
            using var app = PhoneApp.Guest();
            app.Do("drawer");
            var screen = app.Do("tap About the app");
            Assert.Contains("== MainActivity: About the app", screen);
            Assert.Contains("#versionText \"Version 1.0.0 (1)\"", screen);
            Assert.Contains("\"Terms of use\"", screen);
            Assert.Contains("\"Privacy policy\"", screen);
        }

        // The document comes from the back end's file storage and opens in the PDF viewer.
        [Fact]
        public void AboutApp_Documents_OpenTheFileStoragesDocument()
        {
            using var app = PhoneApp.Guest();
            var downloaded = Path.Combine(Path.GetTempPath(), "pdffile.pdf");
            var start = System.DateTime.UtcNow.AddSeconds(-1);
            app.Do("drawer");
            app.Do("tap About the app");
            var viewer = "web: file:///android_asset/pdfjs/web/viewer.html?file=" + WebUtility.UrlEncode(downloaded);

            var terms = app.Do("tap Terms of use");
            Assert.Contains("== MainActivity: Terms of use", terms);
            Assert.Contains(viewer, terms);
            Assert.True(File.GetLastWriteTimeUtc(downloaded) >= start);
            Assert.Contains("(Loyalty programme terms)", File.ReadAllText(downloaded));

            app.Do("back");
            Assert.Contains(viewer, app.Do("tap Privacy policy"));
            Assert.Contains("== MainActivity: Privacy policy", app.Screen);
            Assert.Contains("(Privacy policy)", File.ReadAllText(downloaded));
        }
    }
}
