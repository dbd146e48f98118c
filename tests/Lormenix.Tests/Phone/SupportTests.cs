using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Lormenix.Tests.Phone
{
    [Collection(OnThePhone.Name)]
    public class SupportTests
    {
        private const string Member = "79990000001";

        // Each way to contact support starts the phone's app for it, the chat's call too.
        [Fact]
        public void ContactSupport_Calls_EMails_AndOpensTheChat()
        {
            using var app = PhoneApp.Guest();
            app.Do("drawer");
            app.Do("tap Support");

            Assert.Contains("[started] android.intent.action.DIAL tel:+78000000000", app.Do("tap #support_service_intro_phone_button"));
            var mail = app.Do("tap #support_service_intro_email_button");
            Assert.Contains("[started] android.intent.action.CHOOSER", mail);
            Assert.Contains("android.intent.extra.EMAIL=support@lormenix.example", mail);
            Assert.Contains("== ChatSupportServiceActivity: Support chat", app.Do("tap #support_service_intro_chat_button"));
            app.Do("tap #support_service_chat_call_button");
            Assert.Contains("[started] android.intent.action.DIAL tel:+78000000000", app.Do("dialog +78000000000"));
        }

        // The message reaches the back end, and the desk's answer comes with the chat's polling.
        [Fact]
        public void Chat_SendsAMessage_AndShowsTheDesksAnswer()
        {
            using var app = OpenChat();
            app.Do("type #support_service_chat_message_edit_text Where are my points?");
            var sent = app.Do("tap #support_service_chat_send_button");
            Assert.Contains("\"Where are my points?\"", sent);
            Assert.Contains("#support_service_chat_message_edit_text []", sent);
            Assert.Contains("Where are my points?", Messages(app, 1).Single());

            app.Server.AnswerSupport(Member, "They will arrive tomorrow.");
            var answered = WaitFor(app, "They will arrive tomorrow.");
            Assert.Contains("#support_service_chat_message_login_text_view \"Support\"", answered);
        }

        // A photo the back end refuses stays with the back end's reason and a retry; once it takes it, the retry sends it.
        [Fact]
        public void Chat_PhotoOverTheLimit_FailsThenGoesOnRetry()
        {
            using var app = OpenChat();
            app.Server.MaxAttachmentBytes = 100;
            Assert.Contains("== another app: android.intent.action.CHOOSER android.intent.extra.TITLE=Choose a photo, android.intent.extra.INTENT=android.intent.action.GET_CONTENT image/*", app.Do("tap #support_service_chat_attach_button"));

            app.Do("pick " + Photo(app));
            var failed = app.Do("wait <Send again>");
            Assert.Contains("#support_service_chat_message_send_again_button <Send again>", failed);
            Assert.Contains("\"img_", failed);
            Assert.Contains("#support_service_chat_message_error_text_view \"A file may be at most 100 bytes\"", failed);
            Assert.DoesNotContain("Bad Request", app.Do("tap #support_service_chat_message_error_text_view"));
            app.Do("back");
            Assert.Empty(Messages(app));

            app.Server.MaxAttachmentBytes = 5 * 1024 * 1024;
            var sent = app.Do("tap #support_service_chat_message_send_again_button");
            Assert.DoesNotContain("<Send again>", sent);
            Assert.Contains("SupportMessageAttachment", Messages(app, 1).Single());
        }

        // Nothing goes out when the user leaves the gallery, or drops a photo that failed.
        [Fact]
        public void Chat_LeavingTheGallery_OrCancellingAFailedPhoto_SendsNothing()
        {
            using var app = OpenChat();
            app.Do("tap #support_service_chat_attach_button");
            Assert.Contains("\"No messages yet\"", app.Do("back"));

            app.Server.MaxAttachmentBytes = 100;
            app.Do("tap #support_service_chat_attach_button");
            app.Do("pick " + Photo(app));
            app.Do("wait <Send again>");
            var cancelled = app.Do("tap #support_service_chat_message_cancel_button");
            Assert.Contains("list (0 items)", cancelled);
            Assert.Empty(Messages(app));
        }

        private static PhoneApp OpenChat()
        {
            var app = PhoneApp.SignedIn();
            app.Do("drawer");
            app.Do("tap Support");
            app.Do("tap #support_service_intro_chat_button");
            return app;
        }

        // The member's chat on the back end, once it holds at least the given number of messages (5 s at most).
        private static string[] Messages(PhoneApp app, int atLeast = 0)
        {
            for (var i = 0; ; i++)
            {
                var messages = app.Server.Users.Single(u => u.Phone == Member).Support.Select(m => m.ToString()).ToArray();
                if (messages.Length >= atLeast || i == 50)
                    return messages;
                System.Threading.Thread.Sleep(100);
            }
        }

        // The chat asks for new messages every 15 s.
        private static string WaitFor(PhoneApp app, string text)
        {
            for (var i = 0; ; i++)
            {
                try
                {
                    return app.Do("wait " + text);
                }
                catch (PhoneError) when (i < 2)
                {
                }
            }
        }

        // A 40x30 PNG in the phone's storage.
        private static string Photo(PhoneApp app)
        {
            var path = Path.Combine(app.Data, "photo.png");
            File.WriteAllBytes(path, Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAACgAAAAeCAIAAADcu7ldAAAAHklEQVR4nO3BMQEAAADCoPVPbQhfoAAAAAAAAAAAeA0UzgABUxAcVAAAAABJRU5ErkJggg=="));
            return path;
        }
    }
}
