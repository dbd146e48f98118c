// Stand-in for the phone (no Android device here): starts the app installed with it, prints its screen, and takes the
// user's input one command a line on standard input, printing the screen after each and a line "--" (or "-- error: ...").
// The screen shows a view with the target that reaches it: #id, or for a field with no id and no hint its place in its
// parent (#layout[0]); an icon that takes taps shows as <image>.
//   tap <target>            tap a view: #id, #id[n] (item n of a list), #id[n]#child, the text it shows, or a text within a
//                           view: #id[n] <text> (quoted where more follows: type #list[1] "Amount" 2)
//   type <target> <text>    type into a field (its text is replaced)
//   action <target>         the keyboard's action key (done, next) in a field
//   back | home             the back button (it also leaves another app the app started) | the app bar's home (up) button
//   menu [<title>|[n]]      open the options menu | pick one of its items (by its title, or the n-th shown)
//   drawer                  swipe the side drawer open
//   dialog <button>         press a button of the dialog on top (its text)
//   pick <value>            answer the picker on top: yyyy-MM-dd or HH:mm, or the file another app (the gallery) hands back
//   scan <text>             what the camera will see at the next scan (empty: the user cancels)
//   push <key=value> ...    a push message arrives (a value with spaces in quotes: title="Weekend sale")
//   sms <text>              an SMS arrives
//   notification            open the newest notification
//   scroll <target>         scroll a list to its end
//   swipe <target> [left]   swipe a list's item (#list[n]) to the right, or to the left
//   refresh <target>        pull a list down to refresh
//   marker <title>          tap a map marker (its title, else where it stands as the screen shows it)
//   wait <text>             wait until the screen shows the text (10 s)
//   screen                  print the screen again
//   quit                    the app's process ends
using System;
using System.IO;

namespace Phone
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			var dataDir = args.Length > 1 && args[0] == "--data" ? args[1] : Path.Combine(Path.GetTempPath(), "phone-" + Guid.NewGuid());
			using (var device = Device.Start(dataDir))
			{
				Console.WriteLine(device.Screen());
				Console.WriteLine("--");
				string line;
				while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
				{
					if (line.Trim().Length == 0)
						continue;
					try
					{
						Console.WriteLine(device.Run(line.Trim()));
						Console.WriteLine("--");
					}
					catch (Exception e) when (device.Crash == null)
					{
						Console.WriteLine(device.Screen());
						Console.WriteLine("-- error: " + e.Message.Replace('\n', ' '));
					}
					catch (PhoneException)
					{
					}
					if (device.Crash != null)
					{
						Console.WriteLine("-- crashed: " + device.Crash);
						return 1;
					}
				}
			}
			return 0;
		}
	}
}
