using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Lormenix.Core;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Lormenix.Tests.Phone
{
    // The phone's tests share the back end's address that the app's settings name, so they run one at a time.
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class OnThePhone
    {
        public const string Name = "The app on the phone's stand-in";
    }

    // The app started from its launcher on the phone's stand-in (stubs/Phone, a process of its own), with the back end's
    // stand-in at the address of the app's settings. Each command gives the screen it leads to.
    public sealed class PhoneApp : IDisposable
    {
        private static readonly TimeSpan Patience = TimeSpan.FromSeconds(90);
        private Process _process;
        private readonly StringBuilder _log = new StringBuilder();
        private WebApplication _server;

        private PhoneApp(string data)
        {
            Data = data;
            _process = Launch();
        }

        private Process Launch()
        {
            var info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var arg in new[] { PhoneDll, "--data", Data })
                info.ArgumentList.Add(arg);
            var process = Process.Start(info);
            process.ErrorDataReceived += (s, e) => { lock (_log) _log.AppendLine(e.Data); };
            process.BeginErrorReadLine();
            Screen = Read(process);
            return process;
        }

        // The app's data folder: the same folder is the same installation.
        public string Data { get; }

        public string Screen { get; private set; }

        public StubServer.State Server => _server.Services.GetRequiredService<StubServer.State>();

        // A new installation, with a fresh back end.
        public static PhoneApp Install()
        {
            var server = StubServer.Server.Start(AppUrl);
            return new PhoneApp(Path.Combine(Path.GetTempPath(), "lormenix-" + Guid.NewGuid())) { _server = server };
        }

        // The app's process ends and the user starts it again.
        public string Restart()
        {
            Quit();
            _process = Launch();
            return Screen;
        }

        // The user clears the app's data in the phone's settings and starts it again: a new installation, same back end.
        public string ClearData()
        {
            Quit();
            Directory.Delete(Data, true);
            _process = Launch();
            return Screen;
        }

        // A new installation past the intro, on the guest's offers.
        public static PhoneApp Guest()
        {
            var phone = Install();
            phone.PassTheIntro();
            return phone;
        }

        public string PassTheIntro()
        {
            Do("wait Next");
            while (Screen.Contains("#intro_next_button"))
                Do("tap #intro_next_button");
            Do("tap Start");
            return Do("wait #offers_recycler_view");
        }

        // A new installation with a user of the back end's seed signed in from the offers, back on the main screen.
        public static PhoneApp SignedIn(string phone = "9990000001", string password = "Passw0rd1")
        {
            var app = Guest();
            app.Do("tap #offers_sign_in_button");
            app.Do("type #signin_phone_editText " + phone);
            app.Do("type #signin_password_textView " + password);
            app.Do("tap #signin_submit_button");
            app.Do("wait == MainActivity");
            return app;
        }

        // Runs one command of the phone (see stubs/Phone/Program.cs) and gives the screen after it.
        public string Do(string command)
        {
            _process.StandardInput.WriteLine(command);
            return Screen = Read(_process);
        }

        // The command that the app refuses ends with the phone's message instead.
        public string Refused(string command)
        {
            var error = Assert.Throws<PhoneError>(() => Do(command));
            return error.Message;
        }

        private string Read(Process process)
        {
            var screen = new StringBuilder();
            while (true)
            {
                var line = process.StandardOutput.ReadLineAsync();
                if (!line.Wait(Patience) || line.Result == null)
                    throw new Exception("The phone stopped answering:\n" + screen + Log);
                if (line.Result == "--")
                    return screen.ToString();
                if (line.Result.StartsWith("-- error: "))
                    throw new PhoneError(line.Result.Substring(10), screen.ToString());
                if (line.Result.StartsWith("-- crashed: "))
                    throw new Exception("The app crashed: " + line.Result.Substring(12) + "\n" + screen);
                screen.AppendLine(line.Result);
            }
        }

        private string Log
        {
            get { lock (_log) return _log.ToString(); }
        }

        private void Quit()
        {
            if (!_process.HasExited)
            {
                _process.StandardInput.WriteLine("quit");
                if (!_process.WaitForExit(10000))
                    _process.Kill(true);
            }
        }

        public void Dispose()
        {
            Quit();
            (_server as IDisposable)?.Dispose();
        }

        // The back end's address in the settings the app ships.
        private static string AppUrl
        {
            get
            {
                var assembly = typeof(CoreApp).Assembly;
                var name = assembly.GetManifestResourceNames().Single(n => n.EndsWith("config.yaml"));
                using var reader = new StreamReader(assembly.GetManifestResourceStream(name));
                return Regex.Match(reader.ReadToEnd(), @"AppUrl:\s*(\S+)").Groups[1].Value;
            }
        }

        // stubs/Phone's build beside this one's (Debug or Release).
        private static string PhoneDll
        {
            get
            {
                var here = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
                var root = here;
                while (!File.Exists(Path.Combine(root.FullName, "Lormenix.sln")))
                    root = root.Parent;
                return Path.Combine(root.FullName, "stubs", "Phone", "bin", here.Parent.Name, here.Name, "Phone.dll");
            }
        }
    }

    public sealed class PhoneError : Exception
    {
        public PhoneError(string message, string screen) : base(message)
        {
            Screen = screen;
        }

        public string Screen { get; }
    }
}
