// Stand-in for MvvmCross 8.x Messenger plugin (not served here): in-process, synchronous delivery.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MvvmCross.Plugin.Messenger
{
	public abstract class MvxMessage
	{
		protected MvxMessage(object sender)
		{
			Sender = sender;
		}

		public object Sender { get; }
	}

	// Subscriptions are held strongly until unsubscribed, whichever reference is asked for.
	public enum MvxReference
	{
		Weak,
		Strong
	}

	public sealed class MvxSubscriptionToken : IDisposable
	{
		private readonly Action disposeMe;

		public MvxSubscriptionToken(Guid id, Action disposeMe)
		{
			Id = id;
			this.disposeMe = disposeMe;
		}

		public Guid Id { get; }

		public void Dispose()
		{
			disposeMe();
		}
	}

	public interface IMvxMessenger
	{
		MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak) where TMessage : MvxMessage;
		void Unsubscribe<TMessage>(MvxSubscriptionToken mvxSubscriptionId) where TMessage : MvxMessage;
		void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
	}

	public class MvxMessengerHub : IMvxMessenger
	{
		private readonly Dictionary<Type, Dictionary<Guid, Action<MvxMessage>>> subscriptions = new Dictionary<Type, Dictionary<Guid, Action<MvxMessage>>>();

		public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak) where TMessage : MvxMessage
		{
			var id = Guid.NewGuid();
			lock (subscriptions)
			{
				if (!subscriptions.TryGetValue(typeof(TMessage), out var byId))
					subscriptions[typeof(TMessage)] = byId = new Dictionary<Guid, Action<MvxMessage>>();
				byId[id] = message => deliveryAction((TMessage)message);
			}
			return new MvxSubscriptionToken(id, () => Unsubscribe(typeof(TMessage), id));
		}

		public void Unsubscribe<TMessage>(MvxSubscriptionToken mvxSubscriptionId) where TMessage : MvxMessage
		{
			Unsubscribe(typeof(TMessage), mvxSubscriptionId.Id);
		}

		public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
		{
			Action<MvxMessage>[] deliveries;
			lock (subscriptions)
				deliveries = subscriptions.TryGetValue(typeof(TMessage), out var byId) ? byId.Values.ToArray() : new Action<MvxMessage>[0];
			foreach (var deliver in deliveries)
				deliver(message);
		}

		private void Unsubscribe(Type messageType, Guid id)
		{
			lock (subscriptions)
				if (subscriptions.TryGetValue(messageType, out var byId))
					byId.Remove(id);
		}
	}
}
