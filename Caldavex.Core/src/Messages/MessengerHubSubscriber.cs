/*
 * Wraps the MvvmCross messenger so subscriptions can be tracked and undone by Guid or by message
 * type. Subscribe registers a delivery action with the messenger and records a Subscriber holding
 * the message type and a closure that unsubscribes it, keyed by the token's Id. Unscribe and
 * UnscribeByType look entries up, run their closures and drop them from the map; UnscribeAll only
 * runs the closures and leaves the entries in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Plugin.Messenger;

namespace Caldavex.Core.Messages
{
    public class MessengerHubSubscriber
    {
        /// <summary>
        /// Resolved from the IoC container on first use, so the messenger must be registered before
        /// any publish or subscribe.
        /// </summary>
        private readonly Lazy<IMvxMessenger> messengerLazy = new Lazy<IMvxMessenger>(() => MvvmCross.Mvx.IoCProvider.Resolve<IMvxMessenger>());
        private readonly object messengerLock = new object();

        private IDictionary<Guid, Subscriber> subscribers;
        private IDictionary<Guid, Subscriber> Subscribers
        {
            // Created on first access; UnscribeAll reads the field directly, so it never creates
            // the map.
            get => subscribers ?? (subscribers = new Dictionary<Guid, Subscriber>());
        }

        public void PublishMessage<TMessage>(TMessage message)
            where TMessage : MvxMessage 
        {
            messengerLazy.Value.Publish(message);
        }
        
        public Guid Subscribe<TMessage>(Action<TMessage> deliveryAction)
            where TMessage : MvxMessage
        {
            var messenger = messengerLazy.Value;
                
            var token = messenger.Subscribe(deliveryAction);
            lock (messengerLock)
            {
                // The closure captures the token, keeping it referenced for as long as this entry
                // exists.
                Subscribers[token.Id] = new Subscriber(typeof(TMessage), () => messenger.Unsubscribe<TMessage>(token));
            }

            return token.Id; 
        }

        public void Unscribe(Guid idToken)
        {
            // An unknown or already removed Id is ignored.
            if (!Subscribers.ContainsKey(idToken))
                return;

            UnscribeInternal(idToken, Subscribers[idToken]);
        }

        public IList<Subscriber> GetSubscribersByType<TMessage>()
            where TMessage : MvxMessage
        {
            var messageType = typeof(TMessage);

            return Subscribers
                .Where(x => x.Value.MessageType == messageType)
                .Select(x => x.Value)
                .ToList();
        }
        
        public void UnscribeByType<TMessage>()
            where TMessage : MvxMessage
        {
            var messageType = typeof(TMessage);
            
            // Copied to a list first because UnscribeInternal removes from Subscribers, which
            // would break enumeration of the live dictionary.
            var subscribersByType = Subscribers
                .Where(x => x.Value.MessageType == messageType)
                .ToList();

            if (subscribersByType.Count == 0)
                return;

            foreach (var subscriber in subscribersByType)
            {
                UnscribeInternal(subscriber.Key, subscriber.Value);
            }
        }
        
        public void UnscribeAll()
        {
            if (subscribers == null || subscribers.Count == 0)
                return;

            foreach (var pair in Subscribers)
            {
                pair.Value?.UnsubscribeAction.Invoke();
            }
        }
        
        private void UnscribeInternal(Guid idToken, Subscriber subscriber)
        {
            subscriber.UnsubscribeAction?.Invoke();
            Subscribers.Remove(idToken);
        }
        
        public class Subscriber
        {
            public Subscriber(Type messageType, Action unsubscribeAction)
            {
                MessageType = messageType;
                UnsubscribeAction = unsubscribeAction;
            }

            public Type MessageType { get; }
            
            public Action UnsubscribeAction { get; }
        }
    }
}
