// Stand-in for Xamarin.Auth (not served here): the Account data class.
using System.Collections.Generic;

namespace Xamarin.Auth
{
	public class Account
	{
		public Account(string username) { Username = username; }
		public string Username { get; set; }
		public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
	}
}
