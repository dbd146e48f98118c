// Stand-in for MvvmCross 8.x (not served here): event subscriptions that end when disposed (held strongly here).
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;

namespace MvvmCross.WeakSubscription
{
	public class MvxWeakEventSubscription<TSource, TEventArgs> : IDisposable where TSource : class where TEventArgs : EventArgs
	{
		private readonly TSource source;
		private readonly EventInfo eventInfo;
		private readonly Delegate handler;

		protected MvxWeakEventSubscription(TSource source, string eventName, EventHandler<TEventArgs> targetEventHandler)
		{
			this.source = source;
			eventInfo = typeof(TSource).GetEvent(eventName) ?? source.GetType().GetEvent(eventName);
			handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, targetEventHandler.Target, targetEventHandler.Method);
			eventInfo.AddEventHandler(source, handler);
		}

		public void Dispose() => eventInfo.RemoveEventHandler(source, handler);
	}

	public class MvxNotifyCollectionChangedEventSubscription : MvxWeakEventSubscription<INotifyCollectionChanged, NotifyCollectionChangedEventArgs>
	{
		public MvxNotifyCollectionChangedEventSubscription(INotifyCollectionChanged source, EventHandler<NotifyCollectionChangedEventArgs> targetEventHandler)
			: base(source, nameof(INotifyCollectionChanged.CollectionChanged), targetEventHandler)
		{
		}
	}

	public class MvxNotifyPropertyChangedEventSubscription : MvxWeakEventSubscription<INotifyPropertyChanged, PropertyChangedEventArgs>
	{
		public MvxNotifyPropertyChangedEventSubscription(INotifyPropertyChanged source, EventHandler<PropertyChangedEventArgs> targetEventHandler)
			: base(source, nameof(INotifyPropertyChanged.PropertyChanged), targetEventHandler)
		{
		}
	}

	public static class MvxWeakSubscriptionExtensions
	{
		public static MvxNotifyCollectionChangedEventSubscription WeakSubscribe(this INotifyCollectionChanged source, EventHandler<NotifyCollectionChangedEventArgs> eventHandler) =>
			new MvxNotifyCollectionChangedEventSubscription(source, eventHandler);

		public static MvxNotifyPropertyChangedEventSubscription WeakSubscribe(this INotifyPropertyChanged source, EventHandler<PropertyChangedEventArgs> eventHandler) =>
			new MvxNotifyPropertyChangedEventSubscription(source, eventHandler);
	}
}

namespace MvvmCross.IoC
{
	// Kept for the linker's sake in the app; nothing calls it here.
	public class MvxPropertyInjector
	{
	}
}
