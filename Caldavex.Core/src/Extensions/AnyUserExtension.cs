/*
 * Waits for a user whose IsAnonym flag has a value and then delivers it to a callback or task. The
 * user comes from the current user context resolved through MvvmCross when it is already decided,
 * or else from the next AuthorizationMessage on a messenger hub. Every public entry point funnels
 * into WaitAnyUserInternal and differs only in how the user is handed over and how cancellation
 * surfaces.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using MvvmCross;

using Caldavex.Core.Callbacks.Args;
using Caldavex.Core.Messages;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Interfaces;

namespace Caldavex.Core.Extensions
{
    public static class AnyUserExtension
    {
        /// <summary>
        /// Created lazily on first use and shared by every waiter in the process.
        /// </summary>
        private static MessengerHubSubscriber _messengerHubSubscriber;
        private static MessengerHubSubscriber MessengerHubSubscriber => _messengerHubSubscriber ?? (_messengerHubSubscriber = new MessengerHubSubscriber());
        
        /// <summary>
        /// Action will fire immediately if currentUser already authorized. 
        /// </summary>
        public static async Task WithAnyUser(this Func<CaldavexUser, Task> taskFunc, CancellationToken cancellationToken)
        {
            var user = await WaitAnyUserInternal(cancellationToken);
            await taskFunc.Invoke(user);
        }
    
        /// <summary>
        /// Action will fire immediately if currentUser already authorized. 
        /// </summary>
        public static async Task<T> WithAnyUser<T>(this Func<CaldavexUser, Task<T>> taskFunc, CancellationToken cancellationToken)
        {
            var user = await WaitAnyUserInternal(cancellationToken);
            return await taskFunc.Invoke(user);
        }

        /// <summary>
        /// Lets a cancellation token start the wait directly, as in token.WaitAnyUserAsync().
        /// </summary>
        public static Task<CaldavexUser> WaitAnyUserAsync(this CancellationToken cancellationToken) => WaitAnyUserInternal(cancellationToken);

        // не удаляется если отменили
        /// <summary>
        /// Action will fire immediately if currentUser already authorized. 
        /// </summary>
        public static async void WaitAnyUser(Action<GenericEventArgs<CaldavexUser>> complete, CancellationToken cancellationToken)
        {
            CaldavexUser user;
            // Cancellation is swallowed here, so complete is simply never called for a cancelled
            // token; other exceptions from the wait are not caught.
            try
            {
                user = await WaitAnyUserInternal(cancellationToken);
            }
            catch (OperationCanceledException)
            {
                return;
            }
            complete?.Invoke(new GenericEventArgs<CaldavexUser>(user));
        }

        private static async Task<CaldavexUser> WaitAnyUserInternal(CancellationToken cancellationToken)
        {
            // A user counts as decided once IsAnonym is true or false; null means not yet known,
            // so the code falls through to wait for a message.
            if (Mvx.IoCProvider.TryResolve(out ICurrentUserContext currentUserContext))
            {
                if (currentUserContext.CurrentUser.IsAnonym.HasValue)
                    return currentUserContext.CurrentUser;
            }

            var tcs = new TaskCompletionSource<CaldavexUser>();
            // Cancelling the token ends the wait with a canceled task, so awaiting callers get an
            // OperationCanceledException.
            cancellationToken.Register(() => tcs.TrySetCanceled());
            
            // A one-element array lets the handler read the subscription id, which is only known
            // after Subscribe returns.
            var idToken = new Guid[1];
            idToken[0] = MessengerHubSubscriber.Subscribe<AuthorizationMessage>(message =>
            {
                // The handler removes itself on the first message it receives, so later messages
                // never reach this waiter.
                MessengerHubSubscriber.Unscribe(idToken[0]);
                if (message.User.IsAnonym.HasValue)
                    tcs.TrySetResult(message.User);
            });

            return await tcs.Task;
        }
    }
}
