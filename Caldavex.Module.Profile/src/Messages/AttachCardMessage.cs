/*
 * A messenger message that carries entered card data from a sender to its subscribers.
 */
using Caldavex.Core.Models;
using MvvmCross.Plugin.Messenger;

namespace Caldavex.Module.Profile.Messages
{
	public class AttachCardMessage : MvxMessage
	{
		public AttachCardMessage(object sender, CardInputData card) : base(sender)
		{
			Card = card;
		}

		public CardInputData Card { get; }
	}
}
