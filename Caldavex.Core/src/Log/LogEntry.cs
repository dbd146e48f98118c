/*
 * One stored log line: a unique Id marking reading position, plus its Text.
 */
using Realms;

namespace Caldavex.Core.Log
{	
		public class LogEntry : RealmObject
		{
			               public string Id{ get; set;}
			               public string Text{ get; set;}
	
		public LogEntry()
		{}

  	}
}
